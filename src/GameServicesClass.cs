/*
 * Keeps the game-services sign-in state statically. Connect sets Connected when
 * SignInService.Answer is "ok" and raises the connected or failed event. It then hands the same
 * result to the callback, which may be null. Disconnect clears Connected and raises the
 * disconnected event.
 */
using System;

// Game-services sign-in state; a cancelled sign-in counts as failed.
public static class GameServicesClass
{
	public static event EventHandler ServiceConnectedEvent;
	public static event EventHandler ServiceConnectionFailedEvent;
	public static event EventHandler ServiceDisconnectedEvent;

	public static bool Connected { get; private set; }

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
