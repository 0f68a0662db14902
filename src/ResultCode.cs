/*
 * Runs the post-game result screen for the run that just ended. Start reads the four equipped item
 * indices from PlayerPrefs and shows one model for each slot. Fish and animal tiers also set
 * bonusCoin and bonusScore. Update then runs three tallies in turn: earned coins into the total,
 * bonus coins into the total, and bonus score into the score. A DOTween rotation of `fake` links
 * each phase to the next, because its OnComplete switches the next flag on. The tallies share
 * countTime, countSpeed and effectTime. When the score tally ends, coins, keys and the high score
 * are saved, and a last rotation sets canout, which lets SaveCoin leave for the lobby.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResultCode : Singleton<ResultCode> {
    /// <summary>
    /// Equipment tiers read in Start. Only the values 1, 2 and 3 pick a model; any other value
    /// leaves all three models of that slot as they are in the scene.
    /// </summary>
    public int aliceNumber = 0;
    public int BirdNumber = 0;
    public int FishNumber = 0;
    public int AnimalNumber = 0;

    /// <summary>
    /// Three models per slot; an activeXxx0N call turns on exactly one of them and turns off the
    /// other two.
    /// </summary>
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

    /// <summary>
    /// Phase flags for Update. Each is set by its On method, which a tween's OnComplete calls, and
    /// cleared by its Off method. So each phase runs its end-of-phase branch only once.
    /// </summary>
    public bool startScoreCount = false;
    public bool startCoinCount = false;
    public bool startBonuscoinCount = false;
    /// <summary>
    /// Gates SaveCoin and the Android back key. It only becomes true after the score tally has
    /// finished and its tween has completed.
    /// </summary>
    public bool canout = false;

    /// <summary>
    /// Seeded in Start from ScoreManager.curScore and the "Highscore" pref. Update raises highscore
    /// to myscore when it is matched or beaten.
    /// </summary>
    public static int myscore;
    public static int highscore;

    /// <summary>
    /// Copied from KeyTime.keycount every frame; regame only proceeds when it is at least 1.
    /// </summary>
    public int remainkey;

    /// <summary>
    /// countTime collects Time.deltaTime, and one unit moves each time it reaches countSpeed. Only
    /// one step happens per frame, so at 60 fps with countSpeed 0.001 the rate is about 60 units
    /// per second, not 1000.
    /// </summary>
    public float countTime;
    public float countSpeed;
    /// <summary>
    /// Set to 10000 or 20000 by animal tier 2 or 3 and drained 100 per step. 10000 takes 100 steps,
    /// about 10 seconds at countSpeed 0.1.
    /// </summary>
    public int bonusScore;
    public int earnmoney;
    /// <summary>
    /// Set to 20 or 40 by fish tier 2 or 3 and drained one coin per step.
    /// </summary>
    public int bonusCoin;
    public int totalmoney;

    public UILabel resultscore;
    public UILabel bonusScoreTxt;
    public UILabel bonusCoinTxt;
    public UILabel existinghigh;
    public UILabel earnmoneytext;
    public UILabel totalmoneytext;

    public GameObject newhighscore;
    public GameObject fake;
    public GameObject goLobbyButton;

    public GameObject skip1;
    public GameObject skip2;
    public GameObject skip3;

    /// <summary>
    /// Counts down while a tally runs; each time it hits zero it plays feedback and resets to 0.2,
    /// so feedback repeats about five times a second.
    /// </summary>
    public float effectTime = 0.2f;

    //--------------------------장비 세팅하기----------------------------------

    public void setStartingAlice()
    {

        if (aliceNumber == 1)
        {
            activeAlice01();
        }

        if (aliceNumber == 2)
        {
            activeAlice02();
        }

        if (aliceNumber == 3)
        {
            activeAlice03();
        }
    }

    /// <summary>
    /// Bird tiers only choose a model; unlike fish and animal, they change no bonus.
    /// </summary>
    public void setStartingBird()
    {

        if (BirdNumber == 1)
        {
            activeBird01();
        }

        if (BirdNumber == 2)
        {
            activeBird02();
        }

        if (BirdNumber == 3)
        {
            activeBird03();
        }
    }

    /// <summary>
    /// Tier 1 or any value outside 2–3 leaves bonusCoin unchanged.
    /// </summary>
    public void setStartingFish()
    {

        if (FishNumber == 1)
        {
            activeFish01();
            
        }

        if (FishNumber == 2)
        {
            activeFish02();
            bonusCoin = 20;
        }

        if (FishNumber == 3)
        {
            activeFish03();
            bonusCoin = 40;
        }
    }

    /// <summary>
    /// Tier 1 or any value outside 2–3 leaves bonusScore unchanged.
    /// </summary>
    public void setStartingAnimal()
    {

        if (AnimalNumber == 1)
        {
            activeAnimal01();
        }

        if (AnimalNumber == 2)
        {
            activeAnimal02();
            bonusScore = 10000;
        }

        if (AnimalNumber == 3)
        {
            activeAnimal03();
            bonusScore = 20000;
        }
    }


    /// <summary>
    /// Setting all three models each time keeps exactly one visible, even if an earlier call showed
    /// another.
    /// </summary>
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

    /// <summary>
    /// With at least one key it loads the play scene and tells KeyTime to reduce the key count and
    /// call adddifftime. Unity applies LoadScene after the current frame, so both KeyTime calls
    /// still run here. With no keys nothing happens.
    /// </summary>
    public void regame()
    {
        if(remainkey >= 1)
        {
            SceneManager.LoadScene("Alice_Play");
            Singleton<KeyTime>.GetInstance().reducekeycount();
            Singleton<KeyTime>.GetInstance().adddifftime();
        }

        if(remainkey < 1)
        {
        }
    }

    /// <summary>
    /// Loads the lobby scene and has KeyTime save the remaining keys.
    /// </summary>
    public void golobby()
    {

        SceneManager.LoadScene("Alice_Lobby");
        Singleton<KeyTime>.GetInstance().SaveRemainKey();

    }

    /// <summary>
    /// Used by the Android back key. It does nothing until canout is true, then saves current and
    /// total coins and the high score before going to the lobby.
    /// </summary>
    public void SaveCoin()
    {
        if(canout)
        {
            Singleton<CoinManager>.GetInstance().SaveCurrentCoin();
            Singleton<CoinManager>.GetInstance().SaveTotalCoin();

            saveHighScore();

            golobby();
        }
        
    }

    /// <summary>
    /// Writes the static highscore, which Update has already raised if this run beat it.
    /// </summary>
    public void saveHighScore()
    {
        PlayerPrefs.SetInt("Highscore", highscore);
    }

    public void addonekey()
    {
        Singleton<KeyTime>.GetInstance().addkeycount();
    }

    public void buttonSound()
    {
        Singleton<SoundManager>.GetInstance().MaketingSound();
    }

    public void startbgm()
    {
        Singleton<SoundManager>.GetInstance().bgmmuteOff();
        Singleton<SoundManager>.GetInstance().playbgmresult();
    }


    /// <summary>
    /// Shows skip3 for as long as the score tally runs.
    /// </summary>
    public void StartScoreCountOn()
    {
        startScoreCount = true;
        skip3.SetActive(true);
    }

    /// <summary>
    /// Saves coins, keys and the high score as soon as the score tally ends, so they are stored
    /// even if the player never presses a leave control.
    /// </summary>
    public void StartScoreCountOff()
    {
        startScoreCount = false;
        skip3.SetActive(false);

        Singleton<CoinManager>.GetInstance().SaveCurrentCoin();
        Singleton<CoinManager>.GetInstance().SaveTotalCoin();
        Singleton<KeyTime>.GetInstance().SaveRemainKey();
        saveHighScore();
    }

    public void StartCoinCountOn()
    {
        startCoinCount = true;
        skip1.SetActive(true);
    }

    /// <summary>
    /// Hides skip1 when the coin tally ends.
    /// </summary>
    public void StartCoinCountOff()
    {
        startCoinCount = false;
        skip1.SetActive(false);
    }

    public void StartBonuscoinCountOn()
    {
        startBonuscoinCount = true;
        skip2.SetActive(true);
    }

    /// <summary>
    /// Hides skip2 when the bonus coin tally ends.
    /// </summary>
    public void StartBonuscoinCountOff()
    {
        startBonuscoinCount = false;
        skip2.SetActive(false);
    }

    /// <summary>
    /// Final step of the chain: it enables leaving and shows the lobby button.
    /// </summary>
    public void CanOutOn()
    {
        canout = true;
        showGoLobbyButton();
    }

    public void showGoLobbyButton()
    {
        goLobbyButton.SetActive(true);
    }

    public void CanOutOff()
    {
        canout = false;
    }

    /// <summary>
    /// Called once per coin step, so CoinManager's total rises in step with the local totalmoney
    /// shown on screen.
    /// </summary>
    public void countCoin()
    {
        Singleton<CoinManager>.GetInstance().addOneTotalCoin();
    }

    /// <summary>
    /// Spawns both prefabs at this object's position and destroys them after 0.6 s. With the 0.2 s
    /// effect cadence, about three of each can exist at once.
    /// </summary>
    public void playEffect()
    {
        Singleton<SoundManager>.GetInstance().MaketingSound();

        GameObject go = Instantiate(Resources.Load("Effect_ResultCoin"), transform.position, Quaternion.identity) as GameObject;
        Destroy(go, 0.6f);

        GameObject go2 = Instantiate(Resources.Load("Effect_CoinParticle"), transform.position, Quaternion.identity) as GameObject;
        Destroy(go2, 0.6f);
    }

    /// <summary>
    /// Both shorten the step interval for the running phase; every phase end sets it back to 0.1.
    /// </summary>
    public void fastCount1()
    {
        countSpeed = 0.001f;
    }

    public void fastCount2()
    {
        countSpeed = 0.01f;
    }

    /// <summary>
    /// Clears every PlayerPrefs key, including the high score, coin and equipment keys that Start
    /// reads.
    /// </summary>
    public void deleteData()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Equipment is set up first so the bonus values exist before Update starts showing and
    /// draining them.
    /// </summary>
    void Start()
    {
        // The EquipManager static index is used only when the pref key is missing.
        aliceNumber = PlayerPrefs.GetInt("AliceIndexString", EquipManager.aliceIndex);
        BirdNumber = PlayerPrefs.GetInt("BirdIndexString", EquipManager.birdIndex);
        FishNumber = PlayerPrefs.GetInt("FishIndexString", EquipManager.fishIndex);
        AnimalNumber = PlayerPrefs.GetInt("AnimalIndexString", EquipManager.animalIndex);

        setStartingAlice();
        setStartingBird();
        setStartingFish();
        setStartingAnimal();

        CanOutOff();

        countSpeed = 0.1f;

        myscore = ScoreManager.curScore;
        highscore = PlayerPrefs.GetInt("Highscore");

        existinghigh.text = highscore + "";

        Invoke("startbgm", 0.5f);

        // A missing key gives 0. So on a first run the tally starts from an empty total.
        if (PlayerPrefs.HasKey("TotalCoinString"))
        {
            totalmoney = PlayerPrefs.GetInt("TotalCoinString", CoinManager.TC);
        }
        else
        {
            totalmoney = 0;
        }

        if (PlayerPrefs.HasKey("CurrentCoinString"))
        {
            earnmoney = PlayerPrefs.GetInt("CurrentCoinString", CoinManager.CC);
        }
        else
        {
            earnmoney = 0;
        }

        // Starts the chain: a 1 s turn of -90° around world Y, then the coin, bonus coin and score
        // phases. Each phase starts the next from its own tween.
        fake.transform.DORotate(new Vector3(0, -90, 0), 1, RotateMode.WorldAxisAdd).OnComplete(StartCoinCountOn);
    }

    /// <summary>
    /// Tallies and feedback timers use scaled Time.deltaTime, so a timeScale left at 0 would stop
    /// every phase.
    /// </summary>
    private void Awake()
    {
        Time.timeScale = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        // Labels are rewritten every frame, so they show the values mid-tally.
        totalmoneytext.text = "" + totalmoney;
        earnmoneytext.text = "" + earnmoney;

        resultscore.text = "" + myscore;
        bonusScoreTxt.text = "" + bonusScore;
        bonusCoinTxt.text = "" + bonusCoin;

        remainkey = KeyTime.keycount;

        // Score phase. Example: bonusScore 20000 drains 100 per step into myscore over 200 steps.
        if (startScoreCount)
        {
            if (bonusScore > 0)
            {
                countTime += Time.deltaTime;
                effectTime -= Time.deltaTime;

                if (countTime >= countSpeed)
                {
                    countTime = 0f;
                    bonusScore -= 100;
                    myscore += 100;
                }

                if(effectTime <= 0f)
                {
                    effectTime = 0.2f;
                    Singleton<SoundManager>.GetInstance().MaketingSound();
                }

                // Checked in the same frame as the last step, so the phase closes as soon as the
                // bonus reaches 0.
                if(bonusScore <= 0)
                {
                    // >= counts a tie as a new high. For example, myscore 0 against a stored 0
                    // still shows newhighscore.
                    if (myscore >= highscore)
                    {
                        newhighscore.SetActive(true);
                        highscore = myscore;
                    }

                    StartScoreCountOff();
                    countSpeed = 0.1f;
                    fake.transform.DORotate(new Vector3(0, -90, 0), 0.1f, RotateMode.WorldAxisAdd).OnComplete(CanOutOn);
                }
            }
            else
            {
                if (myscore >= highscore)
                {
                    newhighscore.SetActive(true);
                    highscore = myscore;
                }
                StartScoreCountOff();
                countSpeed = 0.1f;
                fake.transform.DORotate(new Vector3(0, -90, 0), 0.01f, RotateMode.WorldAxisAdd).OnComplete(CanOutOn);
            }
        }

        // Coin phase: moves earnmoney into totalmoney one coin per step, with a coin effect every
        // 0.2 s.
        if (startCoinCount)
        {
            if (earnmoney > 0)
            {
                countTime += Time.deltaTime;
                effectTime -= Time.deltaTime;

                if (countTime >= countSpeed)
                {
                    countTime = 0f;
                    earnmoney--;
                    totalmoney++;
                    countCoin();
                }

                if (effectTime <= 0f)
                {
                    effectTime = 0.2f;
                    playEffect();
                }

                if (earnmoney <= 0)
                {

                    StartCoinCountOff();
                    countSpeed = 0.1f;
                    fake.transform.DORotate(new Vector3(0, -90 , 0), 0.2f, RotateMode.WorldAxisAdd).OnComplete(StartBonuscoinCountOn);
                }
            }
            else
            {
                StartCoinCountOff();
                countSpeed = 0.1f;
                fake.transform.DORotate(new Vector3(0, -90, 0), 0.01f, RotateMode.WorldAxisAdd).OnComplete(StartBonuscoinCountOn);
            }
        }

        // Bonus coin phase: same stepping as the coin phase, using bonusCoin as the source.
        if (startBonuscoinCount)
        {
            if (bonusCoin > 0)
            {
                countTime += Time.deltaTime;
                effectTime -= Time.deltaTime;

                if (countTime >= countSpeed)
                {
                    countTime = 0f;
                    bonusCoin--;
                    totalmoney++;
                    countCoin();
                }

                if (effectTime <= 0f)
                {
                    effectTime = 0.2f;
                    playEffect();
                }

                // countTime and effectTime are not reset here, so the next phase starts with
                // whatever is left over from this one.
                if (bonusCoin <= 0)
                {
                    StartBonuscoinCountOff();
                    countSpeed = 0.1f;
                    fake.transform.DORotate(new Vector3(0, -90, 0), 0.2f, RotateMode.WorldAxisAdd).OnComplete(StartScoreCountOn);
                }
            }
            else
            {
                StartBonuscoinCountOff();
                countSpeed = 0.1f;
                fake.transform.DORotate(new Vector3(0, -90, 0), 0.01f, RotateMode.WorldAxisAdd).OnComplete(StartScoreCountOn);
            }
        }

        // On Android the system back button arrives as the Escape key; it only has an effect once
        // canout is set.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyUp(KeyCode.Escape))

            // click "Back button" - Save Key from Pref / Go Previous scene
            {
                if (canout == true)
                {
                    SaveCoin();
                    
                }

            }
        }


    }
}
