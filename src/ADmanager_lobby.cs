using UnityEngine;
using UnityEngine.Advertisements;

public class ADmanager_lobby : Singleton<ADmanager_lobby> 
{
	public void ShowRewardedAd()
	{
		// ตรวจสอบว่าเปิด Rewarded Ads ได้หรือยัง
		if (Advertisement.IsReady ("rewardedVideo")) {
			// Only this Unity Ads path reaches HandleShowResult; the Vungle_Intro fallback gets no
			// callback from this class.
			var options = new ShowOptions (){ resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		} else{
			// Play AD Vangle
			Singleton<Vungle_Intro>.GetInstance().ShowVideoVangle();
		} 
	}

	/// <summary>
	/// Only a Finished ad grants a key through addonekey on Lobby; Skipped and Failed grant none.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch(result)
		{
		case ShowResult.Finished: 
			// ในกรณี Show AD สำเร็จ
			Singleton<Lobby>.GetInstance().addonekey();
			Debug.Log ("The ad was successfully shown.");
			break; 
		case ShowResult.Skipped: 
			Debug.Log ("The ad was skipped before reaching the end."); break; 
		case ShowResult.Failed: 
			Debug.LogError ("The ad failed to be shown."); break;
		}
	} 
}
