/*
 * Keeps two on-screen toggles, one for Facebook and one for Google Play Games, in step with the
 * actual sign-in state of each service. Start reads each service's current connection into its
 * toggle. It then subscribes to the service's connection events and listens for user changes on
 * the toggle. A user flip asks the service to connect or disconnect. Every service event reads the
 * real Connected flag back into the toggle, so the toggle shows the result rather than the
 * request. OnDestroy removes the same subscriptions.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

public class HeaderSocialConnectClass : MonoBehaviour{


	[SerializeField] private CustomToggleButton _googlePlayGamesSwitch;

	[SerializeField] private CustomToggleButton _facebookSwitch;



	public HeaderSocialConnectClass() 
	{

	}




	// Use this for initialization
	void Start () {

		FacebookClass.Obj.FacebookConnected += FacebookEventHandler;
		FacebookClass.Obj.FacebookDisconnected += FacebookEventHandler;
		FacebookClass.Obj.FacebookConnectionCancelled += FacebookEventHandler;
		FacebookClass.Obj.FacebookConnectionFailedGeneric += FacebookEventHandler;




		// The initial state is read after subscribing, so a connection change arriving later is
		// still caught by the handler.
		_facebookSwitch.IsOn = FacebookClass.Obj.Connected;
		_facebookSwitch.OnValueChangedByUser.AddListener(FacebookSwitchHandler);

		GameServicesClass.ServiceConnectedEvent += GooglePlayGamesEventHandler;
		GameServicesClass.ServiceConnectionFailedEvent += GooglePlayGamesEventHandler;
		GameServicesClass.ServiceDisconnectedEvent += GooglePlayGamesEventHandler;

		_googlePlayGamesSwitch.IsOn = GameServicesClass.Connected;		
		_googlePlayGamesSwitch.OnValueChangedByUser.AddListener(GooglePlayGamesSwitchHandler);

	}

	// The sign-in events outlive this object.
	void OnDestroy () {
		FacebookClass.Obj.FacebookConnected -= FacebookEventHandler;
		FacebookClass.Obj.FacebookDisconnected -= FacebookEventHandler;
		FacebookClass.Obj.FacebookConnectionCancelled -= FacebookEventHandler;
		FacebookClass.Obj.FacebookConnectionFailedGeneric -= FacebookEventHandler;
		GameServicesClass.ServiceConnectedEvent -= GooglePlayGamesEventHandler;
		GameServicesClass.ServiceConnectionFailedEvent -= GooglePlayGamesEventHandler;
		GameServicesClass.ServiceDisconnectedEvent -= GooglePlayGamesEventHandler;
	}

	private void FacebookSwitchHandler(bool inIsOn)
	{
		// Switching on while already connected does nothing; switching off calls Disconnect
		// whatever the current state.
		if(inIsOn)
		{
			if (FacebookClass.Obj.Connected == false)
				FacebookClass.Obj.Connect();
		}
		else
				FacebookClass.Obj.Disconnect();
	}


	private void GooglePlayGamesSwitchHandler(bool inIsOn)
	{
		if(inIsOn)
		{
			if(GameServicesClass.Connected == false)
			{
				GameServicesClass.Connect(null, false);
			}
		}
		else
			GameServicesClass.Disconnect();
	}


	/// <summary>
	/// Shared by all four Facebook events; connect, disconnect, cancel and failure all just resync
	/// the toggle from Connected, so a cancelled connect flips the toggle back off.
	/// </summary>
	protected void FacebookEventHandler(object sender, EventArgs e) {

		bool facebookConnected = FacebookClass.Obj.Connected;

		// Writes IsOn only when it differs from the service state.
		if(_facebookSwitch.IsOn != facebookConnected)
			_facebookSwitch.IsOn = facebookConnected;

	}

	/// <summary>
	/// Resyncs the Google Play Games toggle the same way for connect, failure and disconnect
	/// events.
	/// </summary>
	protected void GooglePlayGamesEventHandler(object sender, EventArgs e) {

		bool googleConnected = GameServicesClass.Connected;

		if(_googlePlayGamesSwitch.IsOn != googleConnected)
			_googlePlayGamesSwitch.IsOn = googleConnected;

	}



}
