using UnityEngine;
using UnityEngine.Advertisements;

public class ADmanager_result : Singleton<ADmanager_result> 
{
	/// <summary>
	/// No fallback network here: when "rewardedVideo" is not ready, nothing is shown and no key is
	/// granted.
	/// </summary>
	public void ShowRewardedAd()
	{
		// ตรวจสอบว่าเปิด Rewarded Ads ได้หรือยัง
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions (){ resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		} 
	}

	/// <summary>
	/// Only a Finished ad grants a key through addonekey; Skipped and Failed grant none.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch(result){
		case ShowResult.Finished: 
			// ในกรณี Show AD สำเร็จ
			Singleton<ResultCode>.GetInstance().addonekey();
			Debug.Log ("The ad was successfully shown.");
			break; 
		case ShowResult.Skipped: 
			Debug.Log ("The ad was skipped before reaching the end."); break; 
		case ShowResult.Failed: 
			Debug.LogError ("The ad failed to be shown."); break;
		}
	}
}
