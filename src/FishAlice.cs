/*
 * Reacts to spawned card obstacles that touch this object's trigger collider. Each recognised
 * obstacle is destroyed, a short-lived effect appears, and the shared game, coin, score and sound
 * singletons are told about the hit. OnTriggerEnter compares the other object's name with eight
 * obstacle names and runs the block that matches. Seven blocks behave the same; the JokerDia block
 * loads a different effect and calls addfish and gain5HP instead of gain1HP. Start and Update are
 * empty, so nothing is kept between hits.
 */
using UnityEngine;

public class FishAlice : MonoBehaviour
{
    /// <summary>
    /// Unity calls this when another collider enters this one. Matching uses the exact name, and
    /// Unity names an instantiated copy after its prefab with "(Clone)" added. So only spawned
    /// copies match, and any other object passes through with no side effects. The checks are
    /// separate ifs, but the names are distinct, so at most one block runs per contact.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Obstacle_Spade(Clone)")
        {
            // Destroy takes effect at the end of the frame, so the name checks later in this call
            // can still read other.gameObject.
            Destroy(other.gameObject);
            // The effect goes to the fixed world point (0, 0, -3.4) with no rotation, not to the
            // contact point, so every hit shows it in the same place.
            GameObject clone6 = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            // Each effect copy is removed one second after it appears, so quick repeated hits
            // briefly overlap.
            Destroy(clone6, 1f);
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
            GameObject clone5 = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone5, 1f);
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
            GameObject clone4 = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone4, 1f);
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
            GameObject clone3 = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone3, 1f);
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
            // Only the JokerDia block loads Effect_Joker; every other block uses Effect_Coin.
            GameObject clone2 = Instantiate(Resources.Load("Effect_Joker"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone2, 1f);
            // Here addfish and gain5HP replace gain1HP, and spawnslower runs after the health
            // change rather than first.
            Singleton<GM>.GetInstance().addfish();
            Singleton<GM>.GetInstance().gain5HP();
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }
        // JokerSpade, JokerHeart and JokerClover get exactly the plain-suit treatment, not the
        // JokerDia one.
        if (other.gameObject.name == "Obstacle_JokerSpade(Clone)")
        {
            Destroy(other.gameObject);
            GameObject clone1 = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone1, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }
        if (other.gameObject.name == "Obstacle_JokerHeart(Clone)")
        {
            Destroy(other.gameObject);
            GameObject clone = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone, 1f);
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
            GameObject clone0 = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone0, 1f);
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<GM>.GetInstance().gain1HP();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            // Both break sounds are requested in the same frame, after the coin and score updates.
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
