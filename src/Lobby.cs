/*
 * Runs the lobby screen. Start shows the equipped Alice, bird, fish and animal variants read from
 * PlayerPrefs, along with the saved best score, the coin total and the sound toggle matching
 * SoundManager. Each frame, Update copies the key count from KeyTime, shows the key countdown and
 * the timer and max icons, and routes the Android back key through the popup flags. Starting a
 * game spends a key, turns fake for one second and then loads the equipment scene; with no key the
 * ad popup opens instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Lobby : Singleton<Lobby>
{
    /// <summary>
    /// These flags decide what the back key does in Update; each open or close method sets its flag
    /// together with the popup's active state.
    /// </summary>
    public bool isLoadingEquip = false;
    public bool isADpopupOn = false;
    public bool isQuitpopupOn = false;
    public bool isnoadpopupOn = false;

    /// <summary>
    /// Equipped variant indices, expected to be 1 to 3, set in Start from PlayerPrefs with the
    /// EquipManager statics as fallback.
    /// </summary>
    public int aliceNumber;
    public int BirdNumber;
    public int FishNumber;
    public int AnimalNumber;

    
    public GameObject alice01;
    public GameObject alice02;
    public GameObject alice03;

    public GameObject bird01;
    public GameObject bird02;
    public GameObject bird03;

    public GameObject fish01;
    public GameObject fish02;
    public GameObject fish03;

    public GameObject animal01;
    public GameObject animal02;
    public GameObject animal03;

    public int remainkey;
    public UILabel remainkeyCount;
    public int highscore;
    public UILabel highscoretext;

    public int totalmoney;
    public UILabel totalmoneytext;

    public float keyTimer;
    public UILabel keyTimerTxt;


    public GameObject quitpopup;
    public GameObject fadeoutpannel;
    public GameObject ADpopup;
    public GameObject noadpopup;

    public GameObject soundOnbutton;
    public GameObject soundOffbutton;

    public GameObject CountTimer;

    public GameObject maxIcon;
    public GameObject fake;


    
    
    /// <summary>
    /// Shows exactly one of the three Alice objects for aliceNumber; any value outside 1 to 3
    /// changes nothing, leaving the objects as the scene had them. The bird, fish and animal
    /// methods below work the same way with their own index.
    /// </summary>
    public void setStartingAlice() // alice equip set
    {
        if(aliceNumber == 1)
        {
            activeAlice01();
        }
        if(aliceNumber == 2)
        {
            activeAlice02();
        }
        if(aliceNumber == 3)
        {
            activeAlice03();
        }
    }

    public void setStartingBird() // bird equip set
    {
        if(BirdNumber == 1)
        {
            activeBird01();
        }
        if(BirdNumber == 2)
        {
            activeBird02();
        }
        if(BirdNumber == 3)
        {
            activeBird03();
        }
    }

    public void setStartingFish() // fish equip set
    {
        if(FishNumber == 1)
        {
            activeFish01();
        }
        if(FishNumber == 2)
        {
            activeFish02();
        }
        if(FishNumber == 3)
        {
            activeFish03();
        }
    }

    public void setStartingAnimal() // rabbit equip set
    {
        if(AnimalNumber == 1)
        {
            activeAnimal01();
        }
        if(AnimalNumber == 2)
        {
            activeAnimal02();
        }
        if(AnimalNumber == 3)
        {
            activeAnimal03();
        }
    }

    public void activeAlice01()
    {
        alice01.SetActive(true);
        alice02.SetActive(false);
        alice03.SetActive(false);
    }
    public void activeAlice02()
    {
        alice01.SetActive(false);
        alice02.SetActive(true);
        alice03.SetActive(false);
    }
    public void activeAlice03()
    {
        alice01.SetActive(false);
        alice02.SetActive(false);
        alice03.SetActive(true);
    }

    public void activeBird01()
    {
        bird01.SetActive(true);
        bird02.SetActive(false);
        bird03.SetActive(false);
    }
    public void activeBird02()
    {
        bird01.SetActive(false);
        bird02.SetActive(true);
        bird03.SetActive(false);
    }
 public void activeBird03()
    {
        bird01.SetActive(false);
        bird02.SetActive(false);
        bird03.SetActive(true);
    }

 public void activeFish01()
 {
     fish01.SetActive(true);
     fish02.SetActive(false);
     fish03.SetActive(false);
 }

 public void activeFish02()
    {
        fish01.SetActive(false);
        fish02.SetActive(true);
        fish03.SetActive(false);
    }

 public void activeFish03()
    {
        fish01.SetActive(false);
        fish02.SetActive(false);
        fish03.SetActive(true);
    }

 public void activeAnimal01()
    {
        animal01.SetActive(true);
        animal02.SetActive(false);
        animal03.SetActive(false);
    }
 public void activeAnimal02()
    {
        animal01.SetActive(false);
        animal02.SetActive(true);
        animal03.SetActive(false);
    }
 public void activeAnimal03()
    {
        animal01.SetActive(false);
        animal02.SetActive(false);
        animal03.SetActive(true);
    }

    // 게임시작 페이드아웃 팝업
 public void fadeout()
    {
        // remainkey is the copy Update took from KeyTime.keycount, so it can be one frame old.
        if(remainkey >= 1)
        {
            // Set before the turn starts so the back key cannot open the quit popup during the
            // one-second transition.
            isLoadingEquip = true;
            fadeoutpannel.SetActive(true);

            // The key is spent at once, but remainkey is only refreshed in the next Update, so the
            // check below still sees the old count and does not also open the ad popup.
            KeyTime.GetInstance().reducekeycount();

            // Turns fake by -90 degrees around the world Y axis over one second; startgame then
            // runs from the tween's completion callback.
            fake.transform.DORotate(new Vector3(0f, -90f, 0f), 1f, RotateMode.WorldAxisAdd).OnComplete(startgame);
        }
        if(remainkey < 1)
        {
            openADpopup();
        }
    }

    // click sound
 public void buttonsound()
    {
        SoundManager.GetInstance().MaketingSound();
    }
 public void soundOn()
    {
        // The visible button always offers the opposite action: while sound is on, only the off
        // button shows.
        soundOnbutton.SetActive(false);
        soundOffbutton.SetActive(true);
        SoundManager.GetInstance().EnableSound();
    }

 public void soundOff()
    {
        soundOnbutton.SetActive(true);
        soundOffbutton.SetActive(false);
        SoundManager.GetInstance().DisableSound();
    }

    // 나가기 팝업

 public void openpopup()
    {
        quitpopup.SetActive(true);
        isQuitpopupOn = true;
    }
 public void closepopup()
    {
        quitpopup.SetActive(false);
        isQuitpopupOn = false;
    }

    // AD 팝업
 public void openADpopup()
    {
        ADpopup.SetActive(true);
        isADpopupOn = true;
    }

 public void closeADpopup()
    {
        ADpopup.SetActive(false);
        isADpopupOn = false;
    }

    // 노광고 팝업
 public void openNoadpopup()
    {
        noadpopup.SetActive(true);
        isnoadpopupOn = true;
    }
 public void closeNoadpopup()
    {
        noadpopup.SetActive(false);
        isnoadpopupOn = false;
        // Closing the no-ad popup also closes the ad popup, so both flags end false.
        closeADpopup();
    }


 public void startgame()
    {
        SceneManager.LoadScene("Alice_Equipment");
        // LoadScene finishes at the end of the frame, so this call still runs while the lobby is
        // loaded.
        KeyTime.GetInstance().adddifftime();
    }

 public void savestuff()
    {
        // Persists key timer state, remaining keys, coins and equipment indices; quitgame runs
        // last so these saves happen first.
        KeyTime.GetInstance().SaveQuitTime();
        KeyTime.GetInstance().SaveRemainKey();
        KeyTime.GetInstance().SaveLastDiffTime();
        CoinManager.GetInstance().SaveTotalCoin();
        EquipManager.GetInstance().saveIndex();

        quitgame();

    }
 public void quitgame()
    {
        Application.Quit();
    }

 public void gorate()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=JalroTro");
    }

 public void addonekey()
    {
        
        KeyTime.GetInstance().addkeycount();

        closeADpopup();
    }

 public void deleteData()
    {
        // Removes every PlayerPrefs key, so best score, coins and equipped indices fall back to
        // their defaults on the next read.
        PlayerPrefs.DeleteAll();
    }

 public void goShop()
    {
        SceneManager.LoadScene("Alice_Shop");
        KeyTime.GetInstance().SaveRemainKey();
    }

 public void showVungleads()
    {
        Vungle_Intro.GetInstance().ShowVideoVangle();
    }





 void Start()
    {        
        // Uses the same keys Player reads in its Start, so the lobby preview matches the in-game
        // forms.
        aliceNumber = PlayerPrefs.GetInt("AliceIndexString", EquipManager.aliceIndex);
        BirdNumber = PlayerPrefs.GetInt("BirdIndexString", EquipManager.birdIndex);
        FishNumber = PlayerPrefs.GetInt("FishIndexString", EquipManager.fishIndex);
        AnimalNumber = PlayerPrefs.GetInt("AnimalIndexString", EquipManager.animalIndex);

        setStartingAlice();
        setStartingBird();
        setStartingFish();
        setStartingAnimal();
        

        
        
        highscore = PlayerPrefs.GetInt("Highscore", ResultCode.highscore);
        highscoretext.text = highscore.ToString();


        SoundManager.GetInstance().playbgmlobby();

        // Calling soundOn or soundOff also re-applies the setting to SoundManager, not just the
        // buttons; GameObject.Find needs an active object named SoundManager.
        if (GameObject.Find("SoundManager").GetComponent<SoundManager>().isSoundOn)
            soundOn();
        if (!GameObject.Find("SoundManager").GetComponent<SoundManager>().isSoundOn)
            soundOff();
        

        totalmoney = PlayerPrefs.GetInt("TotalCoinString", CoinManager.TC);
        totalmoneytext.text = "" + totalmoney;


        Vungle_Intro.GetInstance().OnLobbyVungle();
    }

    // Update is called once per frame
    void Update()
    {
        remainkey = KeyTime.keycount;
        remainkeyCount.text = "" + remainkey;

        // Countdown in seconds from 420: if KeyTime.differencetime * 0.0000001 equals 150,
        // keyTimer is 270.
        keyTimer = 420f - (KeyTime.differencetime*0.0000001f);

        // Splits seconds into m:ss: 270 gives 4 and 30, shown as "4:30", and with no elapsed time
        // the label reads "7:00".
        int minutes = Mathf.FloorToInt(keyTimer / 60);
        int seconds = Mathf.FloorToInt(keyTimer - minutes*60);
        string curTime = string.Format("{0:0}:{1:00}", minutes, seconds);
        keyTimerTxt.text = "" + curTime;

        // The countdown shows only while fewer than 3 keys are held, and the max icon shows from
        // 10 keys up.
        if(KeyTime.keycount < 3)
            CountTimer.SetActive(true);
        if(KeyTime.keycount >= 3)
            CountTimer.SetActive(false);

        if (KeyTime.keycount >= 10)
            maxIcon.SetActive(true);
        if (KeyTime.keycount < 10)
            maxIcon.SetActive(false);



        // Android's back button arrives as KeyCode.Escape.
        if(Application.platform == RuntimePlatform.Android)
        {
            if(Input.GetKeyUp(KeyCode.Escape))
            {
                // The first matching branch wins. With nothing open and no game loading, the quit
                // popup opens. Otherwise the ad popup closes unless the no-ad popup sits over it,
                // then the quit popup closes, then the no-ad popup, which also closes the ad
                // popup. While loading with no popup open, back does nothing.
                if(!isLoadingEquip && !isADpopupOn && !isQuitpopupOn && !isnoadpopupOn)
                    openpopup();
                else if (isADpopupOn && !isnoadpopupOn)
                    closeADpopup();
                else if (isQuitpopupOn)
                    closepopup();
                else if (isnoadpopupOn)
                    closeNoadpopup();
            }
        }
    }
}
