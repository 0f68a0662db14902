/*
 * Signs the player in to Google Play Games when the scene starts and loads Alice_Intro once signed
 * in, whether already signed in or after a successful prompt; on failure it only logs and stays.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LBoard : MonoBehaviour {

	void ProcessAuthentiation (bool success)
	{
		if (success)
		{
			print("successfully authonicated");
			SceneManager.LoadScene("Alice_Intro");
			
			
		}else{
			
			print("fail to authonicate");
			
		}
	}
	
	
	
	void AuthonicatePlayer()
	{
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		// Activate the Google Play Games platform
		GooglePlayGames.PlayGamesPlatform.Activate();
		if(!Social.localUser.authenticated){
			Social.Active.localUser.Authenticate(ProcessAuthentiation);
			Debug.Log("Login Process ...");
		}else{
			SceneManager.LoadScene("Alice_Intro");
		}
	}
	
	
	
	void SubmitAchievementProgress(string MyID)
	{
		Social.ReportProgress(MyID, 100, (bool success) =>
        {
		if(success){
				print("successfully reported Achievement");
			}else{
				print ("Something... wrong on report score");
			}
		});
	}
	
	public void LogOut()
	{
		// Sign-out and quit happen only for a signed-in user; otherwise the call does nothing.
		if(Social.localUser.authenticated)
		{
			((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut ();
			Application.Quit();
		}
	}
	
	
	void Start() {
		AuthonicatePlayer();
	}
	
	
	
	
	void Update() {
		
	}
		
}
