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
	/// addonekey runs before the switch, so Skipped and Failed shows also grant a key.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		// ในกรณี Show AD สำเร็จ
		Singleton<ResultCode>.GetInstance().addonekey();

		switch(result){
		case ShowResult.Finished: 
			Debug.Log ("The ad was successfully shown.");
			break; 
		case ShowResult.Skipped: 
			Debug.Log ("The ad was skipped before reaching the end."); break; 
		case ShowResult.Failed: 
			Debug.LogError ("The ad failed to be shown."); break;
		}
	}
}
