using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded ads for GM use the Unity Ads "rewardedVideo" placement, or Vungle_Intro when Unity Ads
/// is not ready.
/// </summary>
public class ADmanager : Singleton<ADmanager> 
{
	public void ShowRewardedAd()
	{
		// ตรวจสอบว่าเปิด Rewarded Ads ได้หรือยัง
		if (Advertisement.IsReady ("rewardedVideo")) {
			// Only this Unity Ads path reaches HandleShowResult; the Vungle fallback gets no
			// callback from this class.
			var options = new ShowOptions (){ resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		} else{
			// Play AD Vangle
			Singleton<Vungle_Intro>.GetInstance().ShowVideoVangle();
		} 
	}

	/// <summary>
	/// Only a Finished ad grants watchad; Skipped and Failed leave the ad popup open.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch(result){
		case ShowResult.Finished: 
			// ในกรณี Show AD สำเร็จ
			Singleton<GM>.GetInstance().watchad();
			Debug.Log ("The ad was successfully shown.");
			break; 
		case ShowResult.Skipped: 
			Debug.Log ("The ad was skipped before reaching the end."); break; 
		case ShowResult.Failed: 
			Debug.LogError ("The ad failed to be shown."); break;
		}		
	}
}
