/*
 * Keeps the key count and refill clock in static fields that other scripts read, and persists both
 * to PlayerPrefs. Time is measured in file-time ticks, and each 7 minutes spent below three keys
 * earns a key. On Start the saved elapsed time plus the time since the last save resumes the
 * clock; Update advances it and hands over to calculatekey at the threshold.
 */
using UnityEngine;

public class KeyTime : Singleton<KeyTime> {
	public long startingtime, lasttime, quittingtime, startdifftime, lastdifftime, diffcheckstarttime, currenttime;
	public static long differencetime;
	public static int keycount;
	public int checkKeyCount;
	public float remainKeyTime;
	public long checkTime;
	public bool notenoughkey, timerworking;

	public void notenoughOn() {
		notenoughkey = true;
	}

	public void notenoughOff() {
		notenoughkey = false;
		startdifftime = 0;
	}

	public void timerworkingOn() {
		timerworking = true;
	}

	public void timerworkingOff() {
		timerworking = false;
	}

	void Start () {
		if(PlayerPrefs.HasKey("remainkeyString")) {
			// A missing key means a first run, which starts with three keys and no running clock.
			keycount = PlayerPrefs.GetInt("remainkeyString", keycount);
		} else {
			keycount = 3;
		}

		if(PlayerPrefs.HasKey("lastdiffString")) {
			lastdifftime = long.Parse(PlayerPrefs.GetString("lastdiffString"));
		} else {
			lastdifftime = 0;
		}

		if(PlayerPrefs.HasKey("sysString")) {
			lasttime = long.Parse(PlayerPrefs.GetString("sysString"));
		} else {
			lasttime = 0;
		}

		startingtime = System.DateTime.Now.ToFileTime();

		checkStartDiffTime();
		DontDestroyOnLoad(gameObject);
	}

	void Update () {
		if(notenoughkey) {
			if(keycount < 3) {
				timerworkingOn();
				currenttime = System.DateTime.Now.ToFileTime();
				// startdifftime carries time from earlier sessions; diffcheckstarttime marks when
				// this run of the clock began.
				differencetime = startdifftime + (currenttime - diffcheckstarttime);
				if(differencetime >= 4200000000) {
					startdifftime = 0;
					// timerworking must be cleared before calculatekey, because its call into
					// adddifftime restarts the clock only while timerworking is false.
					timerworkingOff();
					calculatekey();
				}
			} else {
				notenoughOff();
				timerworkingOff();
			}
		}
		remainKeyTime = 420 - differencetime*0.0000001f;
		checkTime = differencetime;
		// addkeycount has no cap, so this clamp is what holds the count to 0 to 10.
		keycount = Mathf.Clamp(keycount, 0, 10);
		checkKeyCount = keycount;
	}

	public void FigureRemainKey() {
		if(PlayerPrefs.HasKey("remainkeyString")) {
			keycount = PlayerPrefs.GetInt("remainkeyString");
		} else {
			keycount = 3;
		}
	}

	public void checkStartDiffTime() {
		if(keycount < 3) {
			// Time spent away counts toward refills: a saved 1,000,000,000 ticks plus
			// 1,200,000,000 since quitting gives 2,200,000,000, i.e. 220 of the 420 seconds.
			startdifftime = lastdifftime + (startingtime - lasttime);
		}
		if(keycount >= 3) {
			startdifftime = 0;
		}
		differencetime = startdifftime;
		checkdifftime();
	}

	public void checkdifftime() {
		if(differencetime >= 4200000000) { //7minutes in ticks = 4,200,000,000
			calculatekey();
		}
		if(differencetime < 4200000000) { //7minutes in ticks = 4,200,000,000
			adddifftime();
		}
	}

	public void SaveQuitTime() {
		quittingtime = System.DateTime.Now.ToFileTime();
		PlayerPrefs.SetString("sysString", quittingtime.ToString());
	}

	public void SaveRemainKey() {
		PlayerPrefs.SetInt("remainkeyString", keycount);
		SaveQuitTime();
		SaveLastDiffTime();
	}

	public void SaveLastDiffTime() {
		lastdifftime = differencetime;
		PlayerPrefs.SetString("lastdiffString", lastdifftime.ToString());
	}

	/// <summary>
	/// Only the highest of the 7, 14 and 21-minute thresholds reached applies, adding one, two or
	/// three keys; no branch pushes the count above three.
	/// </summary>
	public void calculatekey() {
		if(keycount < 3) {
			if(differencetime >= 4200000000 && differencetime < 8400000000) { //7minutes in ticks = 4,200,000,000
				keycount++;
				SaveRemainKey();
			}
			if(differencetime >= 8400000000 && differencetime < 12600000000) { //14 minutes in ticks = 8,400,000,000
				if(keycount <= 1) {
					keycount = keycount + 2;
					SaveRemainKey();
				}
				else if(keycount == 2) {
					keycount++;
					SaveRemainKey();
				}
			}
			if(differencetime >= 12600000000) { //21 minutes in ticks = 12,600,000,000
				if(keycount == 0) {
					keycount = keycount + 3;
					SaveRemainKey();
				}
				if(keycount == 1) {
					keycount = keycount + 2;
					SaveRemainKey();
				}
				if(keycount == 2) {
					keycount++;
					SaveRemainKey();
				}
			}
			// Time past the threshold is dropped; checkdifftime then sees zero and, through
			// adddifftime, restarts the clock if the count is still below three.
			differencetime = 0;
			notenoughOff();
			checkdifftime();
		}
		if(keycount >= 3) {
			differencetime = 0;
			notenoughOff();
			SaveRemainKey();
		}
	}

	public void adddifftime() {
		// Calls while the clock runs leave diffcheckstarttime alone, so repeated calls do not
		// restart the count.
		if(keycount < 3 && !timerworking) {
			notenoughOn();
			diffcheckstarttime = System.DateTime.Now.ToFileTime();
		}
		SaveRemainKey();
	}

	public void addkeycount() {
		keycount++;
		SaveRemainKey();
	}

	public void reducekeycount() {
		if(keycount > 0) {
			keycount--;
			SaveRemainKey();
		}
	}
}
