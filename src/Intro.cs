/*
 * Runs the title screen. Start reads the saved equipment choices and high score, shows one of
 * three variants for each of four equipment slots, and reveals the scene in timed steps; each
 * frame, Update copies KeyTime's shared key count and refill timer into labels. Starting a game
 * spends a key or, with none left, opens the ad popup. The popup flags, set by the open and close
 * methods, mirror what is on screen and steer the Android back key.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class Intro : Singleton<Intro> {

	public bool isLoadingEquip, isADpopupOn, isQuitpopupOn, isEnableQuit, isnoadpopupOn;
	public int aliceNumber, BirdNumber, FishNumber, AnimalNumber;
	public GameObject alice01, alice02, alice03;
	public GameObject bird01, bird02, bird03;
	public GameObject fish01, fish02, fish03;
	public GameObject animal01, animal02, animal03;
	public int remainkey;
	public UILabel remainkeyCount;
	public int highscore;
	public UILabel highscoretext;
	public int totalmoney;
	public UILabel totalmoneytext;
	public int curMoney;
	public float keyTimer;
	public UILabel keyTimerTxt;
	public GameObject quitpopup, fadeoutpannel, ADpopup, noadpopup, buttons, labels, envobj, soundOnbutton, soundOffbutton, CountTimer, maxIcon;
	public GameObject fake;


	/// <summary>
	/// A value outside 1 to 3 matches no branch and leaves the scene's objects as they were; the
	/// other three slots work the same way.
	/// </summary>
	public void setStartingAlice() {
		if(aliceNumber == 1) {
			activeAlice01();
		}
		if(aliceNumber == 2) {
			activeAlice02();
		}
		if(aliceNumber == 3) {
			activeAlice03();
		}
	}

	public void setStartingBird() {
		if(BirdNumber == 1) {
			activeBird01();
		}
		if(BirdNumber == 2) {
			activeBird02();
		}
		if(BirdNumber == 3) {
			activeBird03();
		}
	}

	public void setStartingFish() {
		if(FishNumber == 1) {
			activeFish01();
		}
		if(FishNumber == 2) {
			activeFish02();
		}
		if(FishNumber == 3) {
			activeFish03();
		}
	}

	public void setStartingAnimal() {
		if(AnimalNumber == 1) {
			activeAnimal01();
		}
		if(AnimalNumber == 2) {
			activeAnimal02();
		}
		if(AnimalNumber == 3) {
			activeAnimal03();
		}
	}



	/// <summary>
	/// Each active method turns one variant on and its two siblings off, so exactly one of a slot's
	/// objects shows afterwards.
	/// </summary>
	public void activeAlice01() {
		alice01.SetActive(true);
		alice02.SetActive(false);
		alice03.SetActive(false);
	}

	public void activeAlice02() {
		alice01.SetActive(false);
		alice02.SetActive(true);
		alice03.SetActive(false);
	}

	public void activeAlice03() {
		alice01.SetActive(false);
		alice02.SetActive(false);
		alice03.SetActive(true);
	}
	
	public void activeBird01() {
		bird01.SetActive(true);
		bird02.SetActive(false);
		bird03.SetActive(false);
	}
	
	public void activeBird02() {
		bird01.SetActive(false);
		bird02.SetActive(true);
		bird03.SetActive(false);
	}
	
	public void activeBird03() {
		bird01.SetActive(false);
		bird02.SetActive(false);
		bird03.SetActive(true);
	}
	
	public void activeFish01() {
		fish01.SetActive(true);
		fish02.SetActive(false);
		fish03.SetActive(false);
	}
	
	public void activeFish02() {
		fish01.SetActive(false);
		fish02.SetActive(true);
		fish03.SetActive(false);
	}
	
	public void activeFish03() {
		fish01.SetActive(false);
		fish02.SetActive(false);
		fish03.SetActive(true);
	}
	
	public void activeAnimal01() {
		animal01.SetActive(true);
		animal02.SetActive(false);
		animal03.SetActive(false);
	}
	
	public void activeAnimal02() {
		animal01.SetActive(false);
		animal02.SetActive(true);
		animal03.SetActive(false);
	}
	
	public void activeAnimal03() {
		animal01.SetActive(false);
		animal02.SetActive(false);
		animal03.SetActive(true);
	}


	public void fadeout() {
		// remainkey is refreshed from KeyTime.keycount each Update. The key is spent at once; the
		// one-second rotation of fake only times the hand-off to startgame, while isLoadingEquip
		// keeps the back key from opening the quit popup.
		if(remainkey >= 1) {
			isLoadingEquip = true;
			fadeoutpannel.SetActive(true);
			KeyTime.GetInstance().reducekeycount();
			fake.transform.DORotate(new Vector3(0f, -90f, 0f), 1, RotateMode.WorldAxisAdd).OnComplete( startgame );
		}
		if(remainkey < 1) {
			openADpopup();
		}
	}

	public void buttonsound() {
		SoundManager.GetInstance().MaketingSound();
	}

	public void soundOn() {
		soundOnbutton.SetActive(false);
		soundOffbutton.SetActive(true);
		SoundManager.GetInstance().EnableSound();
	}

	public void soundOff() {
		soundOnbutton.SetActive(true);
		soundOffbutton.SetActive(false);
		SoundManager.GetInstance().DisableSound();
	}

	public void openpopup() {
		quitpopup.SetActive(true);
		isQuitpopupOn = true;
	}
	
	public void closepopup() {
		quitpopup.SetActive(false);
		isQuitpopupOn = false;
	}

	public void openADpopup() {
		ADpopup.SetActive(true);
		isADpopupOn = true;
	}
	
	public void closeADpopup() {
		ADpopup.SetActive(false);
		isADpopupOn = false;
	}

	public void openNoadpopup() {
		noadpopup.SetActive(true);
		isnoadpopupOn = true;
	}
	
	public void closeNoadpopup() {
		noadpopup.SetActive(false);
		isnoadpopupOn = false;
		// Closing the no-ad popup also dismisses the ad popup, leaving neither open.
		closeADpopup();
	}

	public void startgame() {
		// adddifftime still runs after the load request and starts the refill clock if the spent
		// key dropped the count below three.
		SceneManager.LoadScene("Alice_Equipment");
		KeyTime.GetInstance().adddifftime();
	}

	public void savestuff() {
		// Everything is written before Application.Quit so the next Start can restore the keys and
		// count the time spent away.
		KeyTime.GetInstance().SaveQuitTime();
		KeyTime.GetInstance().SaveRemainKey();
		KeyTime.GetInstance().SaveLastDiffTime();
		EquipManager.GetInstance().saveIndex();
		quitgame();
	}

	public void quitgame() {
		Application.Quit();
	}

	public void gorate() {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=JalroTro");
	}

	public void addonekey() {
		// KeyTime adds the key without a cap; its Update clamps the count to 10.
		KeyTime.GetInstance().addkeycount();
		closeADpopup();
	}

	public void showVungleads() {
		Vungle_Intro.GetInstance().ShowVideoVangle();
	}

	/// <summary>
	/// Clears every PlayerPrefs key, then asks each manager to reset what it holds in memory, since
	/// cleared prefs alone leave cached values in place; managers not in this scene are skipped.
	/// </summary>
	public void deleteData() {
		PlayerPrefs.DeleteAll();
		Lobby.GetInstance()?.deleteData();
		ResultCode.GetInstance()?.deleteData();
		GM.GetInstance()?.deleteData();
		CoinManager.GetInstance().deleteData();
		ScoreManager.GetInstance()?.deleteData();
		EquipManager.GetInstance().deleteData();
		ShopSC.GetInstance()?.deleteData();
	}

	void Start () {
		// Saved prefs win; the static indices on EquipManager are only defaults for keys never
		// saved.
		aliceNumber = PlayerPrefs.GetInt("AliceIndexString", EquipManager.aliceIndex);
		BirdNumber = PlayerPrefs.GetInt("BirdIndexString", EquipManager.birdIndex);
		FishNumber = PlayerPrefs.GetInt("FishIndexString", EquipManager.fishIndex);
		AnimalNumber = PlayerPrefs.GetInt("AnimalIndexString", EquipManager.animalIndex);

		highscore = PlayerPrefs.GetInt("Highscore", ResultCode.highscore);
		highscoretext.text = highscore.ToString();

		// The reveal chains through OnComplete callbacks: envobj now, labels after two seconds,
		// buttons after two more, and only then isEnableQuit.
		showenvobj();
		SoundManager.GetInstance().playbgmlobby();
		soundOn();

		totalmoney = CoinManager.TC;
		curMoney = CoinManager.CC;
		totalmoneytext.text = "" + totalmoney;

		setStartingAlice();
		setStartingBird();
		setStartingFish();
		setStartingAnimal();
		Vungle_Intro.GetInstance().OnIntroVungle();
	}

	public void showenvobj() {
		envobj.SetActive(true);
		fake.transform.DORotate(new Vector3(0f, -90f, 0f), 2, RotateMode.WorldAxisAdd).OnComplete( showlabel );
	}

	public void showlabel() {
		labels.SetActive(true);
		fake.transform.DORotate(new Vector3(0f, -90f, 0f), 2, RotateMode.WorldAxisAdd).OnComplete( showbuttons );
	}

	public void showbuttons() {
		buttons.SetActive(true);
		isEnableQuit = true;
	}


	public void goShop() {
		SceneManager.LoadScene("Alice_Shop");
		KeyTime.GetInstance().SaveRemainKey();
	}


	void Update () {
		remainkey = KeyTime.keycount;
		remainkeyCount.text = "" + remainkey;

		// differencetime is in 100-nanosecond file-time ticks, so times 1e-7 gives seconds, taken
		// from the 420-second refill period. E.g. 1,800,000,000 ticks is 180 s, leaving 240 s,
		// shown as 4:00; 245.7 s left gives 4 minutes and 5 seconds, 4:05.
		keyTimer = 420 - KeyTime.differencetime*0.0000001f;
		int minutes = Mathf.FloorToInt(keyTimer / 60F);
		int seconds = Mathf.FloorToInt(keyTimer - minutes * 60);
		string minText = string.Format("{0:0}:{1:00}", minutes, seconds);
		keyTimerTxt.text = "" + minText;

		// The countdown shows only below three keys, where timed refills stop; the max icon shows
		// at 10, KeyTime's clamp ceiling.
		if(KeyTime.keycount < 3) {
			CountTimer.SetActive(true);
		}
		if(KeyTime.keycount >= 3) {
			CountTimer.SetActive(false);
		}
		if(KeyTime.keycount >= 10) {
			maxIcon.SetActive(true);
		}
		if(KeyTime.keycount < 10) {
			maxIcon.SetActive(false);
		}

		if(Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)) {
			// The branches run in order, so one press acts on one popup: open the quit popup only
			// when no popup is up, no game is loading and the buttons are shown; otherwise close
			// the ad popup, then the quit popup, then the no-ad popup along with the ad popup.
			if(!isLoadingEquip && !isADpopupOn && !isQuitpopupOn && isEnableQuit && !isnoadpopupOn) {
				openpopup();
			}
			else if(isADpopupOn && !isnoadpopupOn) {
				closeADpopup();
			}
			else if(isQuitpopupOn) {
				closepopup();
			}
			else if(isnoadpopupOn) {
				closeNoadpopup();
			}
		}
	}
}
