/*
 * Initializes the Vungle ad SDK and records whether the game is in intro, play or lobby. That
 * context decides which screen receives the reward or the no-ad popup.
 */
using UnityEngine;

public class Vungle_Intro : Singleton<Vungle_Intro> {

	public bool OnIntro;
	public bool OnPlay;
	public bool OnLobby;

	void Start () {

		Vungle.init("YOUR_VUNGLE_APP_ID", "", ""); 
		
		// Subscribes to the ad start and finish events. DontDestroyOnLoad keeps these handlers
		// alive across scenes.
		Vungle.onAdStartedEvent += onAdStartEvent;
		Vungle.onAdFinishedEvent += onAdEndEvent;

		DontDestroyOnLoad (gameObject);
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Each On method sets one context flag and clears the other two.
	/// </summary>
	public void OnIntroVungle() {
		OnIntro = true;
		OnPlay = false;
		OnLobby = false;
	}

	public void OnPlayVungle() {
		OnIntro = false;
		OnPlay = true;
		OnLobby = false;
	}

	public void OnLobbyVungle() {
		OnIntro = false;
		OnPlay = false;
		OnLobby = true;
	}
	
	void onAdStartEvent() {
		Debug.Log("Vungle Start");
	}
	
	/// <summary>
	/// The reward is granted on every finished event of a completed view, for whichever context
	/// flag is set when it arrives.
	/// </summary>
	void onAdEndEvent(AdFinishedEventArgs arg) {

		if (OnIntro && arg.IsCompletedView) {
			Intro.GetInstance().addonekey();
		}

		if (OnPlay && arg.IsCompletedView) {
			GM.GetInstance().watchad ();
		}

		if (OnLobby && arg.IsCompletedView) {
			Lobby.GetInstance().addonekey();
		}


		Debug.Log("Vungle End");
	}

	/// <summary>
	/// When no ad is ready, the popup opens on the screen for the current context; if no context
	/// flag is set, nothing is shown.
	/// </summary>
	public void ShowVideoVangle(){
		
		if(Vungle.isAdvertAvailable())
			Vungle.playAd(false, "", 6);

		else {
			
			if (OnIntro) {
				Intro.GetInstance ().openNoadpopup ();
			}
			
			if (OnPlay) {
				GM.GetInstance ().openNoadpopup ();
			}
			
			if (OnLobby) {
				Lobby.GetInstance ().openNoadpopup ();
			}

		}
	}
}
