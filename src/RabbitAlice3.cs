/*
 * Gives a third object the obstacle handling of RabbitAlice and RabbitAlice2, with identical
 * names, effects, call order and payouts. An exact name match on a "(Clone)" object destroys it
 * and spawns a one-second effect at (0, 0, -3.4). It then calls GM, CoinManager, ScoreManager and
 * SoundManager. The JokerClover branch differs from the rest: it uses Effect_Joker, adds addrabbit
 * and gives gain5HP. The other seven branches give gain1HP.
 */
using UnityEngine;
using DG.Tweening;

public class RabbitAlice3 : MonoBehaviour {
	
	/// <summary>
	/// Unity raises this once for each collider that enters the trigger. Names are compared with
	/// ==, so case and the "(Clone)" suffix must match exactly.
	/// </summary>
	private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Obstacle_Spade(Clone)")
        {
            // Removal happens at frame end, so the following lines still execute.
            Destroy(other.gameObject);
			// The spawn point is fixed and is not taken from the obstacle. If the effect asset is
			// missing, Instantiate throws before any reward is given.
			GameObject aa = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			// One second is the effect's whole lifetime.
			Destroy(aa, 1);
            // These calls run in a fixed sequence: GM twice, then coins, score and two sound
            // calls.
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }
        else if (other.gameObject.name == "Obstacle_Dia(Clone)")
        {
            Destroy(other.gameObject);
			GameObject bb = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(bb, 1);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        else if (other.gameObject.name == "Obstacle_Heart(Clone)")
        {
            Destroy(other.gameObject);
			GameObject cc = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(cc, 1);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        else if (other.gameObject.name == "Obstacle_Clover(Clone)")
        {
            Destroy(other.gameObject);
			GameObject dd = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(dd, 1);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        else if (other.gameObject.name == "Obstacle_JokerClover(Clone)")
        {
            Destroy(other.gameObject);
			// Effect_Joker belongs to this branch only.
			GameObject ee = Instantiate(Resources.Load("Effect_Joker"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(ee, 1);
            Singleton<GM>.GetInstance().spawnslower();
			// This branch gives addrabbit and gain5HP, against gain1HP in every other branch.
			Singleton<GM>.GetInstance().addrabbit();
            Singleton<GM>.GetInstance().gain5HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        else if (other.gameObject.name == "Obstacle_JokerSpade(Clone)")
        {
            // The non-clover jokers follow the plain-suit path.
            Destroy(other.gameObject);
			GameObject ff = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(ff, 1);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        else if (other.gameObject.name == "Obstacle_JokerDia(Clone)")
        {
            Destroy(other.gameObject);
			GameObject gg = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(gg, 1);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        else if (other.gameObject.name == "Obstacle_JokerHeart(Clone)")
        {
            Destroy(other.gameObject);
			GameObject hh = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(hh, 1);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }
    }

	void Start () {
		
	}
	
	/// <summary>
	/// This per-frame callback is empty.
	/// </summary>
	void Update () {
		
	}
}
