/*
 * Clears spawned card obstacles on trigger contact and pays out a reward for each one.
 * OnTriggerEnter compares the other object's exact name with eight suit and joker names. A match
 * destroys that object, shows a short-lived effect at a fixed point, then calls the GM,
 * CoinManager, ScoreManager and SoundManager singletons in a set order. Seven branches do the same
 * thing; only Obstacle_JokerClover uses a different effect and calls addrabbit and gain5HP in
 * place of gain1HP. The component keeps no state of its own; every change goes through those
 * singletons.
 */
using UnityEngine;
using DG.Tweening;

public class RabbitAlice : MonoBehaviour {
	
	/// <summary>
	/// Unity calls this when another collider enters this object's trigger, which needs a trigger
	/// collider and a Rigidbody on at least one side. Unity adds "(Clone)" to the names of objects
	/// made by Instantiate, so only spawned copies match. An obstacle placed directly in the scene,
	/// a renamed prefab or any other name falls through every branch, and nothing happens.
	/// </summary>
	private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Obstacle_Spade(Clone)")
        {
            // Destroy takes effect at the end of the current frame, so the effect and reward calls
            // below still run in this callback.
            Destroy(other.gameObject);
            // The effect appears at the fixed world point (0, 0, -3.4), not where the obstacle
            // was. If Resources.Load finds no Effect_Leaf asset it returns null and Instantiate
            // throws. That skips every reward call below, but the obstacle is still destroyed.
            GameObject aa = Instantiate(Resources.Load("Effect_Leaf"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            // The effect copy is removed one second later, so a stream of hits does not pile up
            // effect objects.
            Destroy(aa, 1);
            // Every hit runs spawnslower before gain1HP, then adds one coin, calls addtenpoint and
            // plays both break sounds.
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
			// This is the only branch that loads Effect_Joker instead of Effect_Leaf; a missing
			// asset throws here in the same way.
			GameObject ee = Instantiate(Resources.Load("Effect_Joker"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(ee, 1);
            Singleton<GM>.GetInstance().spawnslower();
			// This call appears only in the JokerClover branch. It runs after spawnslower and
			// before gain5HP, which stands in for gain1HP.
			Singleton<GM>.GetInstance().addrabbit();
            Singleton<GM>.GetInstance().gain5HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        else if (other.gameObject.name == "Obstacle_JokerSpade(Clone)")
        {
            // JokerSpade, JokerDia and JokerHeart get the plain-suit payout, not the JokerClover
            // extras.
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
	/// This per-frame callback is empty; the component's behaviour comes only from OnTriggerEnter.
	/// </summary>
	void Update () {
		
	}
}
