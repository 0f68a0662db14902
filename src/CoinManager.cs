/*
 * Keeps two static integer coin counters, TC and CC, which every instance and any other class
 * share. Start loads them from PlayerPrefs, and the object persists across scene loads. The add
 * methods raise CC by a fixed amount and spawn a one-second coin effect at this object's position.
 * The counters are written back only when SaveTotalCoin or SaveCurrentCoin is called.
 */
using UnityEngine;

public class CoinManager : Singleton<CoinManager>
{

	public static float totalCoin;
	public static float currentCoin;
	/// <summary>
	/// Stored under "TotalCoinString"; on a first run with no stored key, Start sets it to 500.
	/// </summary>
	public static int TC;
	/// <summary>
	/// Stored under "CurrentCoinString"; starts at 0 when that key is absent.
	/// </summary>
	public static int CC;

	public CoinManager()
	{

	}

	/// <summary>
	/// Raises TC by one and, unlike the CC adders, spawns no effect.
	/// </summary>
	public void addOneTotalCoin()
	{
		TC ++;
	}

	public void addOneCoin()
	{
		CC ++;
		// The effect appears at this manager's transform and is destroyed after one second, so
		// repeated pickups leave no lasting objects.
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add2Coin()
	{
		CC += 2;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add3Coin()
	{
		CC += 3;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add4Coin()
	{
		CC += 4;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add5Coin()
	{
		CC += 5;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add6Coin()
	{
		CC += 6;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add7Coin()
	{
		CC += 7;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add8Coin()
	{
		CC += 8;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add9Coin()
	{
		CC += 9;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}
	public void add10Coin()
	{
		CC += 10;
		GameObject effect = Instantiate (Resources.Load ("Effect_GetCoin"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 1f);
	}

	public void SaveTotalCoin()
	{
		PlayerPrefs.SetInt ("TotalCoinString", TC);
	}
	public void SaveCurrentCoin()
	{
		PlayerPrefs.SetInt ("CurrentCoinString", CC);
	}
	/// <summary>
	/// Clears CC in memory only; the stored value is kept until SaveCurrentCoin runs again.
	/// </summary>
	public void resetCurrentCoin()
	{
		CC = 0;
	}
	public void deleteData()
	{
		// Removes every PlayerPrefs key, including the equip indices and shop codes, while TC and
		// CC keep their in-memory values.
		PlayerPrefs.DeleteAll ();
	}

	// Use this for initialization
	void Start () {


		DontDestroyOnLoad (this.gameObject);

		// A fresh install takes the else branches, giving TC 500 and CC 0.
		if (PlayerPrefs.HasKey ("TotalCoinString")) 
		{
			TC = PlayerPrefs.GetInt ("TotalCoinString", TC);
		} 
		else 
		{
			TC = 500;
		}

		if (PlayerPrefs.HasKey ("CurrentCoinString")) 
		{
			CC = PlayerPrefs.GetInt ("CurrentCoinString", CC);
		} 
		else 
		{
			CC = 0;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
