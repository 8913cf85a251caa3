using System;

/// <summary>
/// Game-services sign-in state; a cancelled sign-in counts as failed.
/// </summary>
public static class GameServicesClass
{
	public static event EventHandler ServiceConnectedEvent;
	public static event EventHandler ServiceConnectionFailedEvent;
	public static event EventHandler ServiceDisconnectedEvent;

	public static bool Connected { get; private set; }

	// Signs in; inCallback, when given, gets the outcome.
	public static void Connect(Action<bool> inCallback, bool inSilent)
	{
		Connected = SignInService.Answer == "ok";
		(Connected ? ServiceConnectedEvent : ServiceConnectionFailedEvent)?.Invoke(null, EventArgs.Empty);
		inCallback?.Invoke(Connected);
	}

	public static void Disconnect()
	{
		Connected = false;
		ServiceDisconnectedEvent?.Invoke(null, EventArgs.Empty);
	}
}
