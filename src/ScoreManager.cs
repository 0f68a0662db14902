/*
 * Keeps the running score and the high score in static fields, so every ScoreManager and every
 * later scene sees the same values until resetCurrentScore runs. Update adds 100 points per second
 * of play and shows the new-record object once the score passes the high score. addfivepoint and
 * addtenpoint add 500 or 1000 times aliceNumber. savehighscore only raises the in-memory high
 * score.
 */
using UnityEngine;

public class ScoreManager : Singleton <ScoreManager>
{
    
    public static int curScore;
    public float timer;
    public static int highscore;
    
    public int aliceNumber;

    public UILabel scoretext;
    public UILabel addFiveTxt;
    public UILabel addTenTxt;

    public GameObject newrecord;
    public GameObject addfive;
    public GameObject addten;
    public GameObject addFiveObj;
    public GameObject addTenObj;
    
    public void savehighscore()
    {
        if(curScore > highscore)
        {
            highscore = curScore;
        }
    }
    
    public void addfivepoint()
    {
        // A value of aliceNumber outside 1 to 3 adds nothing, yet the popup below still shows with
        // whatever text it last had.
        if(aliceNumber == 1)
        {
            curScore += 500;
            addFiveTxt.text = "500";
        }
        if(aliceNumber == 2)
        {
            curScore += 1000; // 두배
            addFiveTxt.text = "500 x2";
        }
        if(aliceNumber == 3)
        {
            curScore += 1500; // 3배
            addFiveTxt.text = "500 x3";
        }
        
        addFiveObj.SetActive(true);
        addfive.GetComponent <UIPlayTween>().Play(true);
    }
    
    public void addtenpoint()
    {
        if(aliceNumber == 1)
        {
            curScore += 1000;
            addTenTxt.text = "1000";
        }
        if(aliceNumber == 2)
        {
            curScore += 2000; // hp 2배 = 점수 2배
            addTenTxt.text = "1000 x2";
        }
        if(aliceNumber == 3)
        {
            curScore += 3000; // hp 3배 = 점수 3배
            addTenTxt.text = "1000 x3";
        }

        addTenObj.SetActive(true);
        addten.GetComponent<UIPlayTween>().Play(true);
    }
    
    public void resetCurrentScore()
    {
        curScore = 0;
    }
    
    public void deleteData() //게임 처음할 때만 필요
    {
        PlayerPrefs.DeleteAll();
    }
    
    void Start()
    {
        // The fallbacks EquipManager.aliceIndex and ResultCode.highscore are used only when these
        // keys have never been stored.
        aliceNumber = PlayerPrefs.GetInt ("AliceIndexString", EquipManager.aliceIndex);
        highscore = PlayerPrefs.GetInt("Highscore", ResultCode.highscore);
    }

    void Update()
    {
        timer += Time.deltaTime;
        // Subtracting 1 instead of zeroing keeps the remainder, so frame time is not lost: a timer
        // of 1.03 awards 100 and restarts at 0.03.
        if(timer > 1)
        {
            curScore += 100;
            timer -= 1;
        }
        scoretext.text = string.Empty + curScore;
        
        if (curScore > highscore)
        {
            newrecord.SetActive (true);
        }
    }
}
