/*
 * Gives a second object the same obstacle handling as RabbitAlice: the same eight exact names, the
 * same effects at (0, 0, -3.4), and the same singleton calls in the same order. Each match
 * destroys the obstacle, spawns a one-second effect and pays out through GM, CoinManager,
 * ScoreManager and SoundManager. JokerClover alone swaps in Effect_Joker and calls addrabbit with
 * gain5HP instead of gain1HP. A change to the payout has to be made here as well as in the other
 * two rabbit classes if they are to stay alike.
 */
using UnityEngine;
using DG.Tweening;

public class RabbitAlice2 : MonoBehaviour {
	
	/// <summary>
	/// This runs when a collider enters this trigger. Only Instantiate-made copies carry the
	/// "(Clone)" suffix these names test for, so unmatched names are ignored without error.
	/// </summary>
	private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Obstacle_Spade(Clone)")
        {
            // The obstacle is only marked for removal here, and it disappears at the end of the
            // frame. The reward calls below still run in this callback.
            Destroy(other.gameObject);
			// The fixed spawn point ignores where the collision happened. A null result from
			// Resources.Load makes Instantiate throw, and then none of the rewards below are
			// given.
			GameObject aa = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(aa, 1);
            // Each GetInstance call fetches the singleton again; the order is spawnslower, then
            // gain1HP, coin, addtenpoint and the two sounds.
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
            // Only here is Effect_Joker loaded; the other seven branches all use Effect_Leaf.
            GameObject ee = Instantiate(Resources.Load("Effect_Joker"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
			Destroy(ee, 1);
            Singleton<GM>.GetInstance().spawnslower();
			// This extra call is what sets JokerClover apart. With gain5HP on the next line, a
			// JokerClover hit makes three GM calls where a plain suit makes two.
			Singleton<GM>.GetInstance().addrabbit();
            Singleton<GM>.GetInstance().gain5HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        else if (other.gameObject.name == "Obstacle_JokerSpade(Clone)")
        {
            // The remaining jokers are rewarded exactly like the plain suits.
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
	/// This per-frame callback is empty; only OnTriggerEnter acts.
	/// </summary>
	void Update () {
		
	}
}
