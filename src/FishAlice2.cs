/*
 * Destroys card obstacles that enter this object's trigger and reports each hit to the shared GM,
 * CoinManager, ScoreManager and SoundManager singletons. OnTriggerEnter recognises eight spawned
 * obstacle names and runs one block per name. Seven blocks are identical: coin effect,
 * spawnslower, gain1HP, one coin, addtenpoint, two break sounds. The JokerDia block shows
 * Effect_Joker and calls addfish and gain5HP instead. The empty Start and Update leave the class
 * stateless.
 */
using UnityEngine;

public class FishAlice2 : MonoBehaviour
{
    /// <summary>
    /// Unity invokes this on trigger contact. Because Instantiate appends "(Clone)" to copy names,
    /// only spawned obstacles match these strings, and anything else that enters does nothing. The
    /// names differ from one another, so the independent ifs still run at most one block per
    /// contact.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Obstacle_Spade(Clone)")
        {
            // The obstacle is removed at the end of the frame, so reading other.gameObject.name in
            // the checks below stays valid.
            Destroy(other.gameObject);
            // The effect always appears at world position (0, 0, -3.4) with identity rotation,
            // whatever the point of contact.
            GameObject clone6 = Instantiate(Resources.Load("Effect_Coin"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            // A one-second delay removes the effect copy, so each hit cleans up its own effect.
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
            // Effect_Joker is loaded only in this block; the rest load Effect_Coin.
            GameObject clone2 = Instantiate(Resources.Load("Effect_Joker"), new Vector3(0, 0, -3.4f), Quaternion.identity) as GameObject;
            Destroy(clone2, 1f);
            // This block calls addfish and gain5HP where the others call gain1HP, and its
            // spawnslower call comes after the health change.
            Singleton<GM>.GetInstance().addfish();
            Singleton<GM>.GetInstance().gain5HP();
            Singleton<GM>.GetInstance().spawnslower();
            Singleton<CoinManager>.GetInstance().addOneCoin();
            Singleton<ScoreManager>.GetInstance().addtenpoint();
            Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
            Singleton<SoundManager>.GetInstance().MakeBreak2Sound();
        }
        // The three other joker obstacles follow the plain-suit path, with a coin effect and
        // gain1HP.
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
            // The two break sounds are requested in the same frame, after coin and score have been
            // updated.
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
