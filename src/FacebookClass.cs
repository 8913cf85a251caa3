/*
 * Keeps the Facebook sign-in state in one shared instance. Connect sets Connected only when
 * SignInService.Answer is "ok" and raises one event: connected, cancelled on "cancel", or the
 * generic failure on any other answer. Disconnect clears Connected and raises
 * FacebookDisconnected.
 */
using System;

// Facebook sign-in state; Obj is its one instance.
public class FacebookClass
{
	public static readonly FacebookClass Obj = new FacebookClass();

	public event EventHandler FacebookConnected;
	public event EventHandler FacebookDisconnected;
	public event EventHandler FacebookConnectionCancelled;
	public event EventHandler FacebookConnectionFailedGeneric;

	public bool Connected { get; private set; }

	public void Connect()
	{
		string answer = SignInService.Answer;
		Connected = answer == "ok";
		(Connected ? FacebookConnected : answer == "cancel" ? FacebookConnectionCancelled : FacebookConnectionFailedGeneric)?.Invoke(this, EventArgs.Empty);
	}

	public void Disconnect()
	{
		Connected = false;
		FacebookDisconnected?.Invoke(this, EventArgs.Empty);
	}
}
