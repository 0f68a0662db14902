/*
 * Shows one level marker based on the stored high score. Start reads the score once and walks
 * ascending thresholds, switching each reached level on and the one below it off.
 */
using UnityEngine;

public class Records : MonoBehaviour {

	/// <summary>
	/// This value is overwritten in Start, so anything set in the Inspector is ignored.
	/// </summary>
	public int highscore;
	/// <summary>
	/// lv01 to lv21 must all be assigned; an empty slot throws a NullReferenceException when its
	/// threshold is reached.
	/// </summary>
	public GameObject lv01;
	public GameObject lv02;
	public GameObject lv03;
	public GameObject lv04;
	public GameObject lv05;
	public GameObject lv06;
	public GameObject lv07;
	public GameObject lv08;
	public GameObject lv09;
	public GameObject lv10;
	public GameObject lv11;
	public GameObject lv12;
	public GameObject lv13;
	public GameObject lv14;
	public GameObject lv15;
	public GameObject lv16;
	public GameObject lv17;
	public GameObject lv18;
	public GameObject lv19;
	public GameObject lv20;
	public GameObject lv21;
	
	void Start () {
		// ResultCode.highscore is used only when PlayerPrefs has no "Highscore" key.
		highscore = PlayerPrefs.GetInt("Highscore", ResultCode.highscore);
		
		// The checks are separate ifs in rising order, so each step turns off the level the step
		// before turned on. For a score of 72000, the steps up to 70000 pass: lv09 ends active,
		// and lv01 to lv08 end inactive. Below 5000 nothing changes, and levels above the one
		// reached keep their scene state.
		if (highscore >= 5000) {
			lv02.SetActive(true);
			lv01.SetActive(false);
		}
		if (highscore >= 10000) {
			lv03.SetActive(true);
			lv02.SetActive(false);
		}
		if (highscore >= 20000) {
			lv04.SetActive(true);
			lv03.SetActive(false);
		}
		if (highscore >= 30000) {
			lv05.SetActive(true);
			lv04.SetActive(false);
		}
		if (highscore >= 40000) {
			lv06.SetActive(true);
			lv05.SetActive(false);
		}
		if (highscore >= 50000) {
			lv07.SetActive(true);
			lv06.SetActive(false);
		}
		if (highscore >= 60000) {
			lv08.SetActive(true);
			lv07.SetActive(false);
		}
		if (highscore >= 70000) {
			lv09.SetActive(true);
			lv08.SetActive(false);
		}
		if (highscore >= 75000) {
			lv10.SetActive(true);
			lv09.SetActive(false);
		}
		if (highscore >= 80000) {
			lv11.SetActive(true);
			lv10.SetActive(false);
		}
		if (highscore >= 90000) {
			lv12.SetActive(true);
			lv11.SetActive(false);
		}
		if (highscore >= 100000) {
			lv13.SetActive(true);
			lv12.SetActive(false);
		}
		if (highscore >= 110000) {
			lv14.SetActive(true);
			lv13.SetActive(false);
		}
		if (highscore >= 120000) {
			lv15.SetActive(true);
			lv14.SetActive(false);
		}
		if (highscore >= 130000) {
			lv16.SetActive(true);
			lv15.SetActive(false);
		}
		if (highscore >= 150000) {
			lv17.SetActive(true);
			lv16.SetActive(false);
		}
		if (highscore >= 200000) {
			lv18.SetActive(true);
			lv17.SetActive(false);
		}
		if (highscore >= 250000) {
			lv19.SetActive(true);
			lv18.SetActive(false);
		}
		if (highscore >= 300000) {
			lv20.SetActive(true);
			lv19.SetActive(false);
		}
		// At 500000 or more, lv21 is the last level turned on and lv20 the last turned off.
		if (highscore >= 500000) {
			lv21.SetActive(true);
			lv20.SetActive(false);
		}
	}
	

	/// <summary>
	/// This per-frame callback is empty; the marker is set only once, in Start.
	/// </summary>
	void Update () {
		
	}
}
