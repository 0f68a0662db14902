/*
 * Handles spawned card obstacles that reach this object's trigger: it destroys them, shows a brief
 * effect and updates shared game, coin, score and sound singletons. OnTriggerEnter matches the
 * other object's name against eight obstacle names. A match runs one block of calls, identical for
 * seven names, while JokerDia gets Effect_Joker, addfish and gain5HP in place of gain1HP. Start
 * and Update do nothing, and no fields are kept.
 */
using UnityEngine;

public class FishAlice3 : MonoBehaviour
{
    /// <summary>
    /// Called by Unity when a collider enters this trigger. The names carry Unity's "(Clone)"
    /// suffix for instantiated copies, so only spawned obstacles match, and unmatched objects are
    /// left alone. Since no two names are equal, at most one of the separate if blocks runs per
    /// contact.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Obstacle_Spade(Clone)")
        {
            // Destroy is deferred to the end of the frame, so the later name checks in this call
            // can still read other.gameObject.
            Destroy(other.gameObject);
            // The effect is placed at the fixed point (0, 0, -3.4) with no rotation rather than
            // where the contact happened.
            GameObject clone6 = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            // The effect copy is destroyed one second after it is spawned.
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
            // This is the only block that spawns Effect_Joker instead of Effect_Coin.
            GameObject clone2 = Instantiate(Resources.Load("Effect_Joker"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone2,1f);
            // addfish and gain5HP stand in for gain1HP here, and spawnslower follows the health
            // change instead of leading.
            Singleton<GM>.GetInstance().addfish();
            Singleton<GM>.GetInstance().gain5HP();
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }
        // The remaining joker obstacles are handled the same as the plain suits.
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
            // Both break sounds start in the same frame, after the coin and score calls.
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
