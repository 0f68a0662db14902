/*
 * Activates Google Play Games and starts sign-in on Start without changing scene, then serves
 * buttons that report the saved high score to a leaderboard and unlock score achievements. The
 * static highscore, copied from ResultCode at Start, is only the fallback when PlayerPrefs has no
 * Highscore.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.SceneManagement;


public class LBoardIntro : Singleton<LBoardIntro> {
	public static int highscore;
	
	void ProcessAuthentiation (bool success)
	{
		if (success)
		{
			print("successfully authonicated");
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
		}
		
	}
	
	
	public void ReportHighScore()
	{
		// ReportScore takes a long, so the int high score is widened; the leaderboard UI opens
		// right away rather than waiting for the report's callback.
		long shadowScore = PlayerPrefs.GetInt("Highscore", highscore);
		Social.ReportScore(shadowScore, "LEADERBOARD_ID", (bool success) =>
		                                                {
			if(success){
				print("successfully reported");
			}else{
				print ("Something... wrong on report score");
			}
		});
		((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID");
		
	}
	
	
	public void ReportAchievementScore()
	{
		// The checks are independent, so every threshold at or below the score is reported: a high
		// score of 120,000 submits the first four IDs.
		if(PlayerPrefs.GetInt("Highscore", highscore) >= 20000) {
			SubmitAchievementProgress("ACHIEVEMENT_ID_1");
		}
		if(PlayerPrefs.GetInt("Highscore", highscore) >= 50000) {
			SubmitAchievementProgress("ACHIEVEMENT_ID_2");
		}
		if(PlayerPrefs.GetInt("Highscore", highscore) >= 75000) {
			SubmitAchievementProgress("ACHIEVEMENT_ID_3");
		}
		if(PlayerPrefs.GetInt("Highscore", highscore) >= 100000) {
			SubmitAchievementProgress("ACHIEVEMENT_ID_4");
		}
		if(PlayerPrefs.GetInt("Highscore", highscore) >= 200000) {
			SubmitAchievementProgress("ACHIEVEMENT_ID_5");
		}
		if(PlayerPrefs.GetInt("Highscore", highscore) >= 250000) {
			SubmitAchievementProgress("ACHIEVEMENT_ID_6");
		}
		if(PlayerPrefs.GetInt("Highscore", highscore) >= 300000) {
			SubmitAchievementProgress("ACHIEVEMENT_ID_7");
		}
		if(PlayerPrefs.GetInt("Highscore", highscore) >= 500000) {
			SubmitAchievementProgress("ACHIEVEMENT_ID_8");
		}
		Social.ShowAchievementsUI();
	}
	
	void SubmitAchievementProgress(string MyID)
	{
		// Progress 100 marks the achievement complete; the result is only logged.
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
		if(Social.localUser.authenticated)
		{
			((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut ();
			Application.Quit();
		}
	}
	
	
	void Start() {
		highscore = ResultCode.highscore;
		AuthonicatePlayer();
	}

	public void loadintro() {
		SceneManager.LoadScene("Alice_Intro");
	}
	
	
	
	// Update is called once per frame
	void Update() {
		
	}
		
}
