using System;

/// <summary>
/// Facebook sign-in state; Obj is its one instance.
/// </summary>
public class FacebookClass
{
	public static readonly FacebookClass Obj = new FacebookClass();

	public event EventHandler FacebookConnectedHandler;
	public event EventHandler FacebookDisconnected;
	public event EventHandler FacebookConnectionCancelled;
	public event EventHandler FacebookConnectionFailedGeneric;

	public bool Connected { get; private set; }

	public void Connect()
	{
		string answer = SignInService.Answer;
		Connected = answer == "ok";
		EventHandler outcome = Connected ? FacebookConnectedHandler : answer == "cancel" ? FacebookConnectionCancelled : FacebookConnectionFailedGeneric;
		outcome?.Invoke(this, EventArgs.Empty);
	}

	public void Disconnect()
	{
		Connected = false;
		FacebookDisconnected?.Invoke(this, EventArgs.Empty);
	}
}
