/*
 * Collision handler for the running character. When a trigger contact is an instantiated obstacle
 * matched by exact name, it destroys the obstacle, shows a short-lived effect and reports the hit
 * to the game, coin, score and sound singletons. Eight names are handled. Seven of them spawn
 * Effect_Flower and call gain1HP. Obstacle_JokerHeart(Clone) instead spawns Effect_Joker, calls
 * addrun and calls gain5HP. Any collider with another name is ignored.
 */
using UnityEngine;

public class RunningAlice : MonoBehaviour {

    /// <summary>
    /// Unity calls this only when one of the two colliders is a trigger and at least one side has a
    /// Rigidbody. The obstacle names differ from each other, so at most one branch runs per
    /// contact.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // The "(Clone)" suffix is what Unity appends to an Instantiate copy, so only spawned
        // obstacles match. Renaming the prefab would stop this branch from matching.
        if (other.gameObject.name == "Obstacle_Spade(Clone)")
        {
            // Destroying the obstacle first prevents it from triggering again on later frames. The
            // calls below still run, because Destroy takes effect at the end of the frame.
            Destroy(other.gameObject);
            // The effect always appears at the fixed point (0, 0, -3.4), not where the obstacle
            // was, and is removed after 1 s.
            GameObject go = Instantiate(Resources.Load("Effect_Flower"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            // Every matched obstacle triggers the same GM calls, one coin, ten points and both
            // break sounds. Only the HP gain and run call depend on the obstacle type.
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        if (other.gameObject.name == "Obstacle_Dia(Clone)")
        {
            Destroy(other.gameObject);
            GameObject go = Instantiate(Resources.Load("Effect_Flower"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        if (other.gameObject.name == "Obstacle_Heart(Clone)")
        {
            Destroy(other.gameObject);
            GameObject go = Instantiate(Resources.Load("Effect_Flower"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        if (other.gameObject.name == "Obstacle_Clover(Clone)")
        {
            Destroy(other.gameObject);
            GameObject go = Instantiate(Resources.Load("Effect_Flower"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        // The one special case: it uses the Joker effect, calls GM.addrun and gives 5 HP instead
        // of 1.
        if (other.gameObject.name == "Obstacle_JokerHeart(Clone)")
        {
            Destroy(other.gameObject);
            GameObject go = Instantiate(Resources.Load("Effect_Joker"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().addrun();
            Singleton<GM>.GetInstance().gain5HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        // The other Joker suits use the same flower effect and 1 HP gain as the plain suits.
        if (other.gameObject.name == "Obstacle_JokerSpade(Clone)")
        {
            Destroy(other.gameObject);
            GameObject go = Instantiate(Resources.Load("Effect_Flower"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        if (other.gameObject.name == "Obstacle_JokerDia(Clone)")
        {
            Destroy(other.gameObject);
            GameObject go = Instantiate(Resources.Load("Effect_Flower"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }

        if (other.gameObject.name == "Obstacle_JokerClover(Clone)")
        {
            Destroy(other.gameObject);
            GameObject go = Instantiate(Resources.Load("Effect_Flower"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }
    }

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
