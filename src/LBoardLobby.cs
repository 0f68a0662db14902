/*
 * Reports the stored best score and score-tier achievements to Google Play Games through Unity's
 * Social API, then opens the Play Games leaderboard or achievements screen. Start copies the saved
 * "Highscore" into the static highscore field. The reporting methods pass that field only as the
 * PlayerPrefs fallback, so a stored value wins whenever one exists. AuthonicatePlayer activates
 * Play Games and starts sign-in, which must happen before the Social calls reach Play Games.
 * LogOut signs out and quits the app.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;


public class LBoardLobby : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every instance; it only takes effect when the "Highscore"
    /// key has never been saved.
    /// </summary>
    public static int highscore;
    
    public void ReportHighScore()
    {
        // PlayerPrefs.GetInt returns an int, widened here to the long that Social.ReportScore
        // takes.
        long myscore = PlayerPrefs.GetInt("Highscore", highscore);
        // Reporting is asynchronous: the callback only logs the outcome, and the leaderboard
        // screen below opens without waiting for it.
        Social.ReportScore(myscore, "LEADERBOARD_ID_PLACEHOLDER", (bool success) =>
        {
            if (success) { print("successfully reported"); }
            else { print("Something... wrong on report score"); }
        });
        PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");
    }
    void ProcessAuthentiation(bool success)
    {
        if(success)
        {
            print("successfully authonicated");
        }
        else
        {
            print("fail to authonicate");
        }    
    }

    void AuthonicatePlayer()
    {
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes Play Games the Social.Active platform, so the Social calls in this class
        // and the cast in LogOut rely on it having run.
        PlayGamesPlatform.Activate();

        // Sign-in is skipped when the local user is already authenticated.
        if (!Social.localUser.authenticated)
        {
            Social.Active.localUser.Authenticate(ProcessAuthentiation);
            Debug.Log("Login Process ...");
        }
    }

    public void ReportAchievementScore()
    {
        // Independent ifs, not else-if, so every tier at or below the score is reported: a score
        // of 80000 submits the 20K, 50K and 75K achievements, three calls each time this runs.
        if (PlayerPrefs.GetInt("Highscore", highscore) >= 20000)
            SubmitAchievementProgress("ACHIEVEMENT_SCORE_20K_ID_PLACEHOLDER");
        if (PlayerPrefs.GetInt("Highscore", highscore) >= 50000)
            SubmitAchievementProgress("ACHIEVEMENT_SCORE_50K_ID_PLACEHOLDER");
        if (PlayerPrefs.GetInt("Highscore", highscore) >= 75000)
            SubmitAchievementProgress("ACHIEVEMENT_SCORE_75K_ID_PLACEHOLDER");
        if (PlayerPrefs.GetInt("Highscore", highscore) >= 100000)
            SubmitAchievementProgress("ACHIEVEMENT_SCORE_100K_ID_PLACEHOLDER");
        if (PlayerPrefs.GetInt("Highscore", highscore) >= 200000)
            SubmitAchievementProgress("ACHIEVEMENT_SCORE_200K_ID_PLACEHOLDER");
        if (PlayerPrefs.GetInt("Highscore", highscore) >= 250000)
            SubmitAchievementProgress("ACHIEVEMENT_SCORE_250K_ID_PLACEHOLDER");
        if (PlayerPrefs.GetInt("Highscore", highscore) >= 300000)
            SubmitAchievementProgress("ACHIEVEMENT_SCORE_300K_ID_PLACEHOLDER");
        if (PlayerPrefs.GetInt("Highscore", highscore) >= 500000)
            SubmitAchievementProgress("ACHIEVEMENT_SCORE_500K_ID_PLACEHOLDER");
        PlayGamesPlatform.Instance.ShowAchievementsUI();
    }

    void SubmitAchievementProgress(string MyID)
    {
        // Progress 100.0 marks the achievement as fully unlocked rather than partly done.
        Social.ReportProgress(MyID, 100.0, (bool success) =>
        {
            if (success) { print("successfully reported Achievement"); }
            else { print("Something... wrong on report score"); }
        });
    }


    public void LogOut()
    {
        if(Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).SignOut();
            Application.Quit();
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        highscore = PlayerPrefs.GetInt("Highscore", ResultCode.highscore);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
