/*
 * Trigger handler for a second running-character object. It compares each entering collider's name
 * with eight spawned obstacle names ending in "(Clone)". On a match it destroys the obstacle,
 * spawns an effect at (0, 0, -3.4) for 1 s, and notifies GM, CoinManager, ScoreManager and
 * SoundManager. The JokerHeart clone alone uses Effect_Joker, calls addrun and calls gain5HP. The
 * seven other names use Effect_Flower and gain1HP. Unmatched colliders do nothing.
 */
using UnityEngine;

public class RunningAlice2 : MonoBehaviour {

    /// <summary>
    /// Fires only for trigger contacts with a Rigidbody on either object. Because the names are
    /// distinct, one contact runs at most one branch.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // The exact string comparison depends on Unity's "(Clone)" suffix for instantiated copies;
        // an obstacle placed directly in the scene would not match.
        if (other.gameObject.name == "Obstacle_Spade(Clone)")
        {
            // Removing the obstacle stops repeat triggers from the same object. Destroy is
            // deferred to the end of the frame, so the lines below run normally.
            Destroy(other.gameObject);
            // Spawned at a fixed position regardless of where the hit happened, and destroyed 1 s
            // later.
            GameObject go = Instantiate(Resources.Load("Effect_Flower"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
            Destroy(go, 1f);
            // spawnslower, one coin, ten points and two break sounds are shared by every branch.
            // The HP amount is what differs.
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

        // Heart Joker: the Joker effect, an extra GM.addrun call and a 5 HP gain.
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

        // Spade, diamond and clover Jokers behave like the plain suits: flower effect and 1 HP.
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
