/*
 * Runs one play session: each unpaused frame it drains HP over time, paces obstacle spawning,
 * counts down the four timed modes and their follow-up shields, and advances the stun, game-over
 * and lobby timers. Other scripts report events through public methods (loseHP, the heal and speed
 * methods, the start and add mode calls, stungame), and this class passes the effects on to the
 * player, spawner, sound, score and coin singletons. A run ends through a fixed chain. A stun or
 * timeout freezes time, and a 1.5 s unscaled timer then opens the ad popup. From there, watchad
 * revives the player once, or gameover saves, fades and loads the result scene after 2 s.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;



public class GM : Singleton<GM> {


	public GameObject regamebutton;
	public GameObject barSpade;
	public GameObject barHeart;
	public GameObject barClover;
	public GameObject barDia;
	public GameObject startFadeobj;
	public GameObject fadeblack;
	public GameObject fake;
	public GameObject adpopup;
	public GameObject pausepopup;
	public GameObject glasscrack;
	public GameObject barHP6;
	public GameObject barHP7;
	public GameObject barHP8;
	public GameObject alarmClock;
	public GameObject noadpopup;




	

	/// <summary>
	/// One flag per suit, set by the matching stop method; while set, Update counts shieldspawntime
	/// up to one second and calls the matching shield spawn method, which clears it.
	/// </summary>
	private bool isspawnshield;
	private bool isspawnheartshield;
	private bool isspawnclovershield;
	private bool isspawndiashield;
	/// <summary>
	/// Timed mode flags; each enables its own block in Update, and all four share timeleft and
	/// gobacktime.
	/// </summary>
	private bool isrun;
	private bool isbird;
	private bool israbbit;
	private bool isfish;
	/// <summary>
	/// Set by every game-over path; it starts the resulttime countdown and stops Update from
	/// calling timeoutgame.
	/// </summary>
	private bool overgame;
	/// <summary>
	/// Set once watchad revives the player; after that, stungame and timeoutgame skip the ad popup
	/// and end the run directly.
	/// </summary>
	private bool userevival;
	/// <summary>
	/// While true, Update counts stuntime down in unscaled time, because timeScale is 0 during a
	/// stun.
	/// </summary>
	private bool gamestun;
	/// <summary>
	/// Set by crashDieOn; while true, Update does not call timeoutgame when HP reaches zero.
	/// </summary>
	private bool crashdie;
	/// <summary>
	/// Latches true when starthp reaches 0; only Start and watchad clear it.
	/// </summary>
	private bool isTimeover;


	public UILabel lefthp;
	public UILabel lefttime_Spade;
	public UILabel lefttime_Heart;
	public UILabel lefttime_Clover;
	public UILabel lefttime_Dia;

	public UIProgressBar hpBar6;
	public UIProgressBar hpBar7;
	public UIProgressBar hpBar8;
	public UIProgressBar redBar6;
	public UIProgressBar redBar7;
	public UIProgressBar redBar8;
	public UIProgressBar speedBar;
	public UIProgressBar timeBar_Spade;
	public UIProgressBar timeBar_Heart;
	public UIProgressBar timeBar_Clover;
	public UIProgressBar timeBar_Dia;


	/// <summary>
	/// Current HP; it drops by one per second of scaled time in Update, and activeBar6, 7 and 8
	/// reset it to 50, 60 or 70.
	/// </summary>
	private float starthp = 50f;
	/// <summary>
	/// Trailing value for the red bars; Update eases it toward starthp so lost HP shows as a
	/// shrinking red band.
	/// </summary>
	private float redHp = 50f;
	/// <summary>
	/// Speed meter moved by spawnfaster and the spawnslower methods, clamped to 0..1.4 in Update.
	/// </summary>
	private float speedgauge;

	/// <summary>
	/// Seconds between obstacle spawns; Update clamps it to 1..2 s.
	/// </summary>
	public float flyingtime = 2f;
	public float spawntime = 0f;

	/// <summary>
	/// Length of every timed mode in seconds, compared against gobacktime.
	/// </summary>
	public float runningtime = 5f;
	public float gobacktime = 0f;
	/// <summary>
	/// Seconds shown on a mode's label and bar; each add and stop method resets it to 5.
	/// </summary>
	private float timeleft = 5f;

	/// <summary>
	/// Unscaled seconds from game over to loadresult.
	/// </summary>
	private float resulttime = 2f;
	private float stuntime = 1.5f;
	private float shieldspawntime;

	/// <summary>
	/// Mirrors starthp &lt;= 5 and is recomputed every unpaused frame.
	/// </summary>
	public bool candie;
	public int currentCoin;
	public int totalCoin;

	public UILabel curCoinText;
	public UILabel totalCoinText;

	public bool adPopupOn;
	public bool pausePopupOn;
	/// <summary>
	/// Blocks the back-button pause while a stun or game over is in progress; cleared when the stun
	/// timer opens the ad popup.
	/// </summary>
	public bool disablepauseOn;

	/// <summary>
	/// Unscaled seconds the black fade runs before golobby loads the lobby.
	/// </summary>
	private float fadeoutTime = 2f;
	public bool isGoLobbyOn;

	public bool isnoadpopupOn;



	public void crashDieOn(){
		crashdie = true;
	}
	public void crashDieOff(){
		crashdie = false;
	}

	/// <summary>
	/// Takes 5 HP at once, on top of the per-frame drain, and plays a 1.5 s effect, a camera shake
	/// and the crash sound. HP below 0 is floored back to 0 in the next Update.
	/// </summary>
	public void loseHP()
	{

		starthp -= 5f;

		var bomb = Instantiate(Resources.Load("Effect_Wrong"), transform.position, Quaternion.identity) as GameObject;
		Destroy(bomb, 1.5f);
		Singleton<CameraShake>.GetInstance().shakeCam();
		Singleton<SoundManager>.GetInstance().MakeCrashSound();
	}


	/// <summary>
	/// Fixed heals of 1 to 10 HP. Nothing caps starthp from above, and redHp then climbs at 100 per
	/// second to catch up.
	/// </summary>
	public void gain1HP(){
		starthp += 1f;

	}
	public void gain2HP(){
		starthp += 2f;

	}
	public void gain3HP(){
		starthp += 3f;

	}
	public void gain4HP(){
		starthp += 4f;

	}
	public void gain5HP(){
		starthp += 5f;

	}
	public void gain6HP(){
		starthp += 6f;

	}
	public void gain7HP(){
		starthp += 7f;

	}
	public void gain8HP(){
		starthp += 8f;

	}
	public void gain9HP(){
		starthp += 9f;

	}
	public void gain10HP(){
		starthp += 10f;

	}

	/// <summary>
	/// Crash ending: freezes time, shows the crack and alarm, and sets gamestun so Update opens the
	/// ad popup 1.5 unscaled seconds later. Once the revival has been used, it goes straight to
	/// directgameover instead.
	/// </summary>
	public void stungame()
	{
		if(!userevival) {
			alarmClock.SetActive(true);
			Time.timeScale = 0;
			gamestun = true;
			glasscrack.SetActive(true);
			Singleton<ShieldSpawner>.GetInstance().hideall();
			Singleton<Player>.GetInstance().alicecrash();
			Singleton<SoundManager>.GetInstance().bgmmuteOn();
			Singleton<SoundManager>.GetInstance().MakeCrashSound();
			disablepauseOn = true;

		}

		else {
			directgameover();
		}


	}

	/// <summary>
	/// Same freeze as stungame but without crash visuals; Update calls it every frame while
	/// isTimeover is set. flystayOn runs on both branches, and the stun countdown later calls
	/// flystayOff.
	/// </summary>
	public void timeoutgame()
	{
		FindObjectOfType<MotionManager>().flystayOn();

		if(!userevival) {
			alarmClock.SetActive(true);
			Time.timeScale = 0;
			gamestun = true;
			Singleton<ShieldSpawner>.GetInstance().hideall();
			Singleton<SoundManager>.GetInstance().bgmmuteOn();
			disablepauseOn = true;
		}

		else {
			directTimeover();
		}


	}






	public void openadpopup (){
		adpopup.SetActive(true);
		adPopupOn = true;


	}

	public void closeadpopup (){
		adpopup.SetActive(false);
		adPopupOn = false;
	}

	/// <summary>
	/// Setting timeScale to 0 and pausePopupOn halts every counter in Update except the lobby fade.
	/// </summary>
	public void openPausePopup (){
		Time.timeScale = 0;
		pausepopup.SetActive(true);
		pausePopupOn = true;
		Singleton<SoundManager>.GetInstance().bgmmuteOn();
	}

	public void closePausePopup (){
		Time.timeScale = 1;
		pausepopup.SetActive(false);
		pausePopupOn = false;
		Singleton<SoundManager>.GetInstance().bgmmuteOff();
	}
	/// <summary>
	/// Hides the popup but leaves timeScale at 0 and the music muted; readytoGoLobby relies on this
	/// so play does not resume during the fade.
	/// </summary>
	public void justClosePausePopup ()
	{
		pausepopup.SetActive(false);
		pausePopupOn = false;

	}

	public void openNoadpopup (){
		noadpopup.SetActive(true);
		isnoadpopupOn = true;
	}

	/// <summary>
	/// Closing this popup also ends the run through dontwatchad.
	/// </summary>
	public void closeNoadpopup (){
		noadpopup.SetActive(false);
		isnoadpopupOn = false;
		dontwatchad();
	}


	/// <summary>
	/// Revives after a stun or timeout. It adds 20 HP and clears isTimeover so the timeout check
	/// does not fire again next frame. It also marks the revival as used, restores time and starts
	/// the heart run mode. Example: HP at 0 becomes 20, then keeps draining at 1 per second.
	/// </summary>
	public void watchad(){
		crashDieOff();
		isTimeover = false;
		starthp += 20;
		Time.timeScale = 1;
		userevivalOn();


		closeadpopup ();
		alarmClock.SetActive(false);
		startrun();
		Singleton<Player>.GetInstance().alicerun();
		glasscrack.SetActive(false);
		Singleton<SoundManager>.GetInstance ().bgmmuteOff ();





	}

	public void dontwatchad(){
		closeadpopup ();
		gameover();

	}

	/// <summary>
	/// Restores timeScale because every ending leaves it at 0. LoadScene completes on the next
	/// frame, so SaveRemainKey after it still runs in this scene.
	/// </summary>
	public void loadresult(){
		Time.timeScale = 1f;
		Singleton<EquipManager>.GetInstance ().saveIndex ();
		Singleton<SoundManager>.GetInstance ().resetpitch ();//resetpitch
		SceneManager.LoadScene ("Alice_Result");
		Singleton<KeyTime>.GetInstance().SaveRemainKey();


	}

	public void userevivalOn(){
		userevival = true;
	}

	public void userevivalOff(){
		userevival = false;
	}

	/// <summary>
	/// Ends the run without crash visuals: freezes time, saves the high score and coins, and sets
	/// overgame so Update loads the result scene after resulttime.
	/// </summary>
	public void gameover(){
		Time.timeScale = 0;
		Singleton<ScoreManager>.GetInstance ().savehighscore ();
		Singleton<CoinManager>.GetInstance().SaveCurrentCoin();
		Singleton<CoinManager>.GetInstance().SaveTotalCoin();
		overgame = true;
		fadeblack.SetActive (true);
		disablepauseOn = true;
	}

	/// <summary>
	/// Crash ending used once the revival is spent; it saves and fades like gameover and also plays
	/// the crash visuals and sound.
	/// </summary>
	public void directgameover(){
		Time.timeScale = 0;
		Singleton<ScoreManager>.GetInstance ().savehighscore ();
		Singleton<CoinManager>.GetInstance().SaveCurrentCoin();
		Singleton<CoinManager>.GetInstance().SaveTotalCoin();
		overgame = true;
		fadeblack.SetActive (true);
		Singleton<ShieldSpawner>.GetInstance().hideall();
		Singleton<Player>.GetInstance().alicecrash();
		glasscrack.SetActive(true);
		Singleton<SoundManager>.GetInstance().bgmmuteOn();
		Singleton<SoundManager>.GetInstance().MakeCrashSound();
		disablepauseOn = true;
	}

	/// <summary>
	/// Timeout ending once the revival is spent; like directgameover without the crash visuals.
	/// </summary>
	public void directTimeover(){
		Time.timeScale = 0;
		Singleton<ScoreManager>.GetInstance ().savehighscore ();
		Singleton<CoinManager>.GetInstance().SaveCurrentCoin();
		Singleton<CoinManager>.GetInstance().SaveTotalCoin();
		overgame = true;
		fadeblack.SetActive (true);
		Singleton<ShieldSpawner>.GetInstance().hideall();
		Singleton<SoundManager>.GetInstance().bgmmuteOn();
		disablepauseOn = true;
	}

	public void timedelay(){
		// The 2 s DOTween rotation of the fake object serves only as a timer; its completion
		// callback calls loadresult.
		fake.transform.DORotate(new Vector3(0, -90, 0), 2f, RotateMode.WorldAxisAdd).OnComplete(() => loadresult());
			
	}

	/// <summary>
	/// Restores timeScale before reloading the play scene, since a pause or game over may have left
	/// it at 0.
	/// </summary>
	public void regame(){
		Time.timeScale = 1f;
		SceneManager.LoadScene ("Alice_Play");

	}
	/// <summary>
	/// Resets the per-run flags, restarts the music, clears the current coin and score, and calls
	/// the Vungle intro.
	/// </summary>
	void Start () {

		userevivalOff();
		isspawnshield = false;
		isspawnheartshield = false;
		isspawnclovershield = false;
		isspawndiashield = false;
		isrun = false;
		isbird = false;
		israbbit = false;
		isfish = false;
		candie = false;
		isTimeover = false;

		crashDieOff();

		Singleton<SoundManager>.GetInstance ().bgmmuteOff ();
		Singleton<SoundManager>.GetInstance ().playbgmplay ();
		Singleton<CoinManager>.GetInstance ().resetCurrentCoin ();
		Singleton<ScoreManager>.GetInstance ().resetCurrentScore ();//resetcurrentscore
		Singleton<Vungle_Intro>.GetInstance().OnPlayVungle();



	}
	public void StartFade(){
		startFadeobj.SetActive(true);
	}

	/// <summary>
	/// Same priority as the Android Escape handling in Update, minus the no-ad popup case. With
	/// nothing open it pauses. An open ad popup is declined, ending the run. Otherwise the pause
	/// popup closes.
	/// </summary>
	public void backbuttonTest(){
		if(!adPopupOn && !pausePopupOn && !disablepauseOn)
		{
			openPausePopup ();
		}

		else if(adPopupOn)
		{
			dontwatchad();
		}

		else if(pausePopupOn)
		{
			closePausePopup();
		}
	}

	/// <summary>
	/// Everything except the lobby fade and the back key runs only while the pause popup is closed.
	/// Timers that must advance while timeScale is 0 (stun, result, red bar, lobby fade) use
	/// unscaledDeltaTime.
	/// </summary>
	void Update () {
		if (!pausePopupOn) {
			starthp -= Time.deltaTime ;
			lefthp.text = string.Empty + Mathf.Round(starthp);

			// The upper bound is the value itself, so this only floors HP at 0.
			starthp = Mathf.Clamp (starthp, 0f, starthp);

			// Each bar divides by its full HP: 0.02 = 1/50, 0.0166 ≈ 1/60, 0.0142 ≈ 1/70, matching
			// activeBar6, 7 and 8. Example: 30 HP on the 60 bar gives 0.498.
			hpBar6.value = starthp*0.02f;
			redBar6.value = redHp*0.02f;

			hpBar7.value = starthp*0.0166f;
			redBar7.value = redHp*0.0166f;

			hpBar8.value = starthp*0.0142f;
			redBar8.value = redHp*0.0142f;


		
		
		
			





			if (starthp <= 0) {
				isTimeover = true;

			}

			// isTimeover stays true once set, so timeoutgame runs every frame until watchad clears
			// it or the run is over. crashdie blocks it so a crash death is not replaced by a timeout.
			if (isTimeover) {
				if (!crashdie && !overgame) {
					timeoutgame();

				}

			}



			if (starthp <= 5) {
				candie = true;

			}
			if (starthp > 5) {
				candie = false;

			}

		
			// Closes a share of the gap each frame, so the red band shrinks fast at first and
			// slows near starthp. Example: a gap of 10 at 60 fps lowers redHp by about 0.17 this
			// frame.
			if (starthp < redHp) {
				redHp -= Time.unscaledDeltaTime * (redHp - starthp);

				// At zero HP the red bar also drains at 100 per second and snaps to starthp once
				// it crosses 0.
				if (starthp <= 0) {
					redHp -= Time.unscaledDeltaTime * 100;
					if (redHp <= 0) {
						redHp = starthp;

					}

				}

			}

			// Healing raises redHp at a fixed 100 per second; it may pass starthp and is then
			// pulled back by the branch above on a later frame.
			if (starthp > redHp) {
				redHp += Time.unscaledDeltaTime * 100;

			}



		
			// Subtracting flyingtime instead of zeroing keeps the overshoot, so spawns average one
			// per flyingtime.
			spawntime += Time.deltaTime;
			if (spawntime >= flyingtime)
			{
				spawntime -= flyingtime;
				Singleton<ObstacleSpawner>.GetInstance().spawnObstacles();
			}

		


			// The clamp runs after the spawn check, so a value pushed outside 1..2 s by
			// spawnfaster or spawnslower reaches one check before it is clamped.
			flyingtime = Mathf.Clamp (flyingtime, 1f, 2f);

			speedgauge = Mathf.Clamp (speedgauge, 0f, 1.4f);
			// 0.7143 ≈ 1/1.4, so a gauge of 0.7 fills half the bar.
			speedBar.value = speedgauge * 0.7143f;




			// Each active mode block advances the shared timeleft and gobacktime, so two modes
			// active together would count down at double rate. timeleft × 0.2 maps 5 s to a full
			// bar.
			if (isrun) {

				lefttime_Heart.text = string.Empty + Mathf.Round (timeleft);
				timeleft -= Time.deltaTime;
				gobacktime += Time.deltaTime;

				timeBar_Heart.value = timeleft*0.2f;

				// gobacktime keeps its overshoot after runningtime is subtracted; the stop method
				// resets timeleft to 5.
				if (gobacktime >= runningtime) {

					gobacktime -= runningtime;
					stoprun();
				}
			}


			if (isbird) {
				lefttime_Spade.text = string.Empty + Mathf.Round (timeleft);
				timeleft -= Time.deltaTime;
				gobacktime += Time.deltaTime;

				timeBar_Spade.value = timeleft*0.2f;

				if (gobacktime >= runningtime) {

					gobacktime -= runningtime;
					stopbird();
				}
			}

			if (israbbit) {
				lefttime_Clover.text = string.Empty + Mathf.Round (timeleft);
				timeleft -= Time.deltaTime;
				gobacktime += Time.deltaTime;

				timeBar_Clover.value = timeleft*0.2f;

				if (gobacktime >= runningtime) {

					gobacktime -= runningtime;
					stoprabbit();
				}
			}

			if (isfish) {
				lefttime_Dia.text = string.Empty + Mathf.Round (timeleft);
				timeleft -= Time.deltaTime;
				gobacktime += Time.deltaTime;

				timeBar_Dia.value = timeleft*0.2f;

				if (gobacktime >= runningtime) {

					gobacktime -= runningtime;
					stopfish();
				}
			}

			// shieldspawntime is one counter for all four shield flags and is zeroed on each spawn
			// attempt.
			if (isspawnshield) {
				shieldspawntime += Time.deltaTime;
				if (shieldspawntime >= 1f) {
					shieldspawntime = 0f;
					shieldspawn ();
				}
			}

			if (isspawnheartshield) {
				shieldspawntime += Time.deltaTime;
				if (shieldspawntime >= 1f) {
					shieldspawntime = 0f;
					heartshieldspawn ();
				}
			}

			if (isspawnclovershield) {
				shieldspawntime += Time.deltaTime;
				if (shieldspawntime >= 1f) {
					shieldspawntime = 0f;
					clovershieldspawn ();
				}
			}

			if (isspawndiashield) {
				shieldspawntime += Time.deltaTime;
				if (shieldspawntime >= 1f) {
					shieldspawntime = 0f;
					diashieldspawn ();
				}
			}
			if (overgame) {

				// Counts in unscaled time because every game-over path sets timeScale to 0.
				resulttime -= Time.unscaledDeltaTime;
				if (resulttime <= 0) {
					loadresult ();
				}
			}

			// After 1.5 unscaled seconds of stun, the ad popup opens and the back button works
			// again so it can decline the ad.
			if (gamestun) {

				stuntime -= Time.unscaledDeltaTime;
				if (stuntime <= 0) {
					gamestun = false;
					openadpopup();
					disablepauseOn = false;

					FindObjectOfType<MotionManager>().flystayOff();
				}
			}

			// Coin totals are read from CoinManager's static fields each frame rather than pushed
			// here.
			currentCoin = CoinManager.CC;
			totalCoin = CoinManager.TC;

			curCoinText.text = string.Empty + currentCoin;
			totalCoinText.text = string.Empty + totalCoin;


		}

		if (isGoLobbyOn) {

			// Uses unscaled time because readytoGoLobby does not restore timeScale.
			fadeoutTime -= Time.unscaledDeltaTime;
			if (fadeoutTime <= 0) {
				golobby ();
			}
		}





		// Escape is the Android back key. In priority order it pauses when nothing blocks it,
		// declines an open ad popup (ending the run), closes the pause popup, or closes the no-ad
		// popup, which also ends the run.
		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.GetKeyUp (KeyCode.Escape)) {
				if(!adPopupOn && !pausePopupOn && !disablepauseOn && !isnoadpopupOn)
				{
					openPausePopup ();


				}

				else if(adPopupOn && !isnoadpopupOn)
				{
					dontwatchad();
				}

				else if(pausePopupOn)
				{
					closePausePopup();
				}

				else if(isnoadpopupOn)
				{
					closeNoadpopup();
				}
			}

		}


	}
		


	/// <summary>
	/// Shortens the spawn interval by 0.05 s and raises the gauge and the music pitch. The
	/// spawnslower variants undo this in steps of 0.01 to 0.06 s. Example: 2 s becomes 1.95 s.
	/// </summary>
	public void spawnfaster(){
		flyingtime -= 0.05f;
		speedgauge += 0.05f;
		Singleton<SoundManager>.GetInstance().addpitch ()  ;
	}

	public void spawnslower(){
		flyingtime += 0.01f;
		speedgauge -= 0.01f;
		Singleton<SoundManager>.GetInstance().reducepitch();
	}

	public void spawnslower2(){
		flyingtime += 0.02f;
		speedgauge -= 0.02f;
		Singleton<SoundManager>.GetInstance ().reducepitch();
	}
	public void spawnslower3(){
		flyingtime += 0.03f;
		speedgauge -= 0.03f;
		Singleton<SoundManager>.GetInstance ().reducepitch();
	}
	public void spawnslower4(){
		flyingtime += 0.04f;
		speedgauge -= 0.04f;
		Singleton<SoundManager>.GetInstance ().reducepitch();
	}
	public void spawnslower5(){
		flyingtime += 0.05f;
		speedgauge -= 0.05f;
		Singleton<SoundManager>.GetInstance ().reducepitch();
	}
	public void spawnslower6(){
		flyingtime += 0.06f;
		speedgauge -= 0.06f;
		Singleton<SoundManager>.GetInstance ().reducepitch();
	}



	/// <summary>
	/// Cancels any pending heart shield and starts run mode. It resets neither timeleft nor
	/// gobacktime; stoprun and addrun handle those.
	/// </summary>
	public void startrun(){
		isspawnheartshield = false;
		isrun = true;

		Singleton<ShieldSpawner>.GetInstance().hideall();
		barHeart.SetActive(true);
		Singleton<SoundManager>.GetInstance().MakeAliceRunSound();
		Singleton<SoundManager>.GetInstance ().MakeChangeSound();
	}

	/// <summary>
	/// Extends an active run back to a full 5 s by resetting both counters.
	/// </summary>
	public void addrun(){
		gobacktime = 0f;
		timeleft = 5f;
		Singleton<SoundManager>.GetInstance().MakeAliceRunSound();
	}

	/// <summary>
	/// Ends run mode and arms the heart shield flag, so Update spawns a heart shield one second
	/// later. It returns the player to flying and shows a one-second Invincibility object at the
	/// origin plus the change effect. stopbird, stoprabbit and stopfish follow the same steps with
	/// their own shield and bar.
	/// </summary>
	public void stoprun(){
		timeleft = 5f;
		isspawnheartshield = true;
		isrun = false;


		Singleton<Player>.GetInstance().alicefly();

		var coin = Instantiate(Resources.Load("Invincibility"), new Vector3(0,0,0),Quaternion.identity) as GameObject;
		Destroy(coin,1f);
		var change = Instantiate(Resources.Load("Effect_Change"), transform.position,Quaternion.identity) as GameObject;
		Destroy(change,1f);
		barHeart.SetActive(false);
		Singleton<SoundManager>.GetInstance ().MakeChangeSound();



	}

	/// <summary>
	/// Same pattern as startrun, using the spade bar and cancelling a pending spade shield.
	/// </summary>
	public void startbird(){
		isspawnshield = false;
		isbird = true;

		Singleton<ShieldSpawner>.GetInstance().hideall();
		barSpade.SetActive(true);
		Singleton<SoundManager>.GetInstance().MakeBird1Sound();
		Singleton<SoundManager>.GetInstance().MakeBird2Sound();
		Singleton<SoundManager>.GetInstance ().MakeChangeSound();
	}

	public void addbird(){
		gobacktime = 0f;
		timeleft = 5f;
		Singleton<SoundManager>.GetInstance().MakeBird1Sound();
		Singleton<SoundManager>.GetInstance().MakeBird2Sound();
	}


	public void stopbird(){
		timeleft = 5f;
		isspawnshield = true;
		isbird = false;


		Singleton<Player>.GetInstance().alicefly();

		var coin1 = Instantiate(Resources.Load("Invincibility"), new Vector3(0,0,0),Quaternion.identity) as GameObject;
		Destroy(coin1,1f);
		var change = Instantiate(Resources.Load("Effect_Change"), transform.position,Quaternion.identity) as GameObject;
		Destroy(change,1f);
		barSpade.SetActive(false);
		Singleton<SoundManager>.GetInstance ().MakeChangeSound();
	}


	public void startrabbit(){
		isspawnclovershield = false;
		israbbit = true;

		Singleton<ShieldSpawner>.GetInstance().hideall();
		barClover.SetActive(true);
		Singleton<SoundManager>.GetInstance ().MakeChangeSound();
		Singleton<SoundManager>.GetInstance().MakeRabbitRunSound();
	}

	public void addrabbit(){
		gobacktime = 0f;
		timeleft = 5f;
		Singleton<SoundManager>.GetInstance().MakeRabbitRunSound();
	}

	public void stoprabbit(){
		timeleft = 5f;
		isspawnclovershield = true;
		israbbit = false;


		Singleton<Player>.GetInstance().alicefly();

		var coin2 = Instantiate(Resources.Load("Invincibility"), new Vector3(0,0,0),Quaternion.identity) as GameObject;
		Destroy(coin2,1f);
		var change = Instantiate(Resources.Load("Effect_Change"), transform.position,Quaternion.identity) as GameObject;
		Destroy(change,1f);
		barClover.SetActive(false);
		Singleton<SoundManager>.GetInstance ().MakeChangeSound();
	}


	public void startfish(){
		isspawndiashield = false;
		isfish = true;

		Singleton<ShieldSpawner>.GetInstance().hideall();
		barDia.SetActive(true);
		Singleton<SoundManager>.GetInstance().MakeChangeSound();
		Singleton<SoundManager>.GetInstance().MakeFishSound();
	}

	public void addfish(){
		gobacktime = 0f;
		timeleft = 5f;
		Singleton<SoundManager>.GetInstance().MakeFishSound();
	}

	public void stopfish(){
		timeleft = 5f;
		isspawndiashield = true;
		isfish = false;


		Singleton<Player>.GetInstance().alicefly();

		var coin3 = Instantiate(Resources.Load("Invincibility"), new Vector3(0,0,0),Quaternion.identity) as GameObject;
		Destroy(coin3,1f);
		var change = Instantiate(Resources.Load("Effect_Change"), transform.position,Quaternion.identity) as GameObject;
		Destroy(change,1f);
		barDia.SetActive(false);
		Singleton<SoundManager>.GetInstance ().MakeChangeSound();
	}

	/// <summary>
	/// All four shield spawn methods check isbird rather than their own mode. While bird mode is
	/// on, the flag stays set and Update retries one second later.
	/// </summary>
	public void shieldspawn(){

		if (!isbird) {
			Singleton<ShieldSpawner>.GetInstance ().spawnSpadeShield ();
			isspawnshield = false;

		}




	}
	public void heartshieldspawn(){

		if (!isbird) {
			Singleton<ShieldSpawner>.GetInstance ().spawnHeartShield ();
			isspawnheartshield = false;


		}




	}
	public void clovershieldspawn(){

		if (!isbird) {
			Singleton<ShieldSpawner>.GetInstance ().spawnCloverShield ();
			isspawnclovershield = false;

		}




	}
	public void diashieldspawn(){

		if (!isbird) {
			Singleton<ShieldSpawner>.GetInstance ().spawnDiaShield ();
			isspawndiashield = false;

		}




	}

	/// <summary>
	/// Spawns the Hero object for 5 s, whose trigger clears obstacles, and heals 5 HP.
	/// </summary>
	public void spawnhero(){
		var red = Instantiate(Resources.Load("Hero"), new Vector3(0f, 0f, -3.03f),Quaternion.identity) as GameObject;
		Destroy (red, 5f);
		Singleton<SoundManager>.GetInstance().MakeYahooSound();
		gain5HP();
	}

	public void buttonSound(){

		Singleton<SoundManager>.GetInstance ().MaketingSound ();


	}

	public void deleteData(){
		// Wipes every PlayerPrefs key for the application, not only keys this class uses.
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Starts the 2 s unscaled fade to the lobby. The pause popup is hidden without restoring time,
	/// and golobby resets timeScale before loading.
	/// </summary>
	public void readytoGoLobby (){
		isGoLobbyOn = true;
		justClosePausePopup ();
		fadeblack.SetActive (true);
	}
	public void golobby (){
		Time.timeScale = 1f;
		Singleton<SoundManager>.GetInstance().bgmmuteOff();
		SceneManager.LoadScene("Alice_Lobby");
		Singleton<KeyTime>.GetInstance().SaveRemainKey();

	}

	/// <summary>
	/// Selects the 50-HP bar and fills both HP values; activeBar7 and activeBar8 do the same for 60
	/// and 70, matching the scale factors in Update.
	/// </summary>
	public void activeBar6(){
		starthp = 50f;
		redHp = 50f;
		barHP6.SetActive (true);
	}

	public void activeBar7(){
		starthp = 60f;
		redHp = 60f;
		barHP7.SetActive (true);
	}

	public void activeBar8(){
		starthp = 70f;
		redHp = 70f;
		barHP8.SetActive (true);
	}

	public void showVungleads(){
		Singleton<Vungle_Intro>.GetInstance().ShowVideoVangle();
	}
}
