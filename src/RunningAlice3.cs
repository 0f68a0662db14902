/*
 * Rewards the player when an obstacle clone of any of the eight card kinds enters this object's
 * trigger. The obstacle is destroyed, a one-second effect appears at a fixed point, and the GM,
 * CoinManager, ScoreManager and SoundManager singletons are called. Seven branches give the same
 * reward: slower spawning, one HP, one coin, the ten-point score and two break sounds. Only
 * JokerHeart differs, using Effect_Joker and calling addrun and gain5HP in place of gain1HP. Start
 * and Update do nothing.
 */
using UnityEngine;

public class RunningAlice3 : MonoBehaviour
{
    /// <summary>
    /// Unity calls this once for each collider entering the trigger. Matching is on the exact
    /// GameObject name, so only instances whose name still carries the "(Clone)" suffix that
    /// Instantiate adds are handled, and any other collider is ignored. The names all differ, so at
    /// most one of the separate if blocks runs per call.
    /// </summary>
    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "Obstacle_Spade(Clone)") {
            // Destroy removes the obstacle only at the end of the frame, so the later name checks
            // in this method can still read it.
            Destroy (other.gameObject);
            // The effect is loaded by name from a Resources folder and placed at the fixed world
            // point (0, 0, -3.4), not at the contact point; the cast assumes the asset is a
            // GameObject prefab.
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Flower"), new Vector3 (0f, 0f, -3.4f), Quaternion.identity);
            // The effect instance removes itself after one second.
            Destroy (effect, 1f);
            GM.GetInstance ().spawnslower ();
            GM.GetInstance ().gain1HP ();
            CoinManager.GetInstance ().addOneCoin ();
            // addtenpoint scales with ScoreManager.aliceNumber, adding 1000, 2000 or 3000 for
            // values 1, 2 or 3.
            ScoreManager.GetInstance ().addtenpoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_Dia(Clone)") {
            Destroy (other.gameObject);
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Flower"), new Vector3 (0f, 0f, -3.4f), Quaternion.identity);
            Destroy (effect, 1f);
            GM.GetInstance ().spawnslower ();
            GM.GetInstance ().gain1HP ();
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addtenpoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_Heart(Clone)") {
            Destroy (other.gameObject);
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Flower"), new Vector3 (0f, 0f, -3.4f), Quaternion.identity);
            Destroy (effect, 1f);
            GM.GetInstance ().spawnslower ();
            GM.GetInstance ().gain1HP ();
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addtenpoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_Clover(Clone)") {
            Destroy (other.gameObject);
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Flower"), new Vector3 (0f, 0f, -3.4f), Quaternion.identity);
            Destroy (effect, 1f);
            GM.GetInstance ().spawnslower ();
            GM.GetInstance ().gain1HP ();
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addtenpoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_JokerHeart(Clone)") {
            Destroy (other.gameObject);
            // JokerHeart is the only branch here with a different reward: Effect_Joker, an extra
            // addrun call, and gain5HP in place of gain1HP.
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Joker"), new Vector3 (0f, 0f, -3.4f), Quaternion.identity);
            Destroy (effect, 1f);
            GM.GetInstance ().spawnslower ();
            GM.GetInstance ().addrun ();
            GM.GetInstance ().gain5HP ();
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addtenpoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_JokerSpade(Clone)") {
            Destroy (other.gameObject);
            // Despite the joker name, this branch, like JokerDia and JokerClover below, rewards
            // exactly as the plain suits do.
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Flower"), new Vector3 (0f, 0f, -3.4f), Quaternion.identity);
            Destroy (effect, 1f);
            GM.GetInstance ().spawnslower ();
            GM.GetInstance ().gain1HP ();
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addtenpoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_JokerDia(Clone)") {
            Destroy (other.gameObject);
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Flower"), new Vector3 (0f, 0f, -3.4f), Quaternion.identity);
            Destroy (effect, 1f);
            GM.GetInstance ().spawnslower ();
            GM.GetInstance ().gain1HP ();
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addtenpoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_JokerClover(Clone)") {
            Destroy (other.gameObject);
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Flower"), new Vector3 (0f, 0f, -3.4f), Quaternion.identity);
            Destroy (effect, 1f);
            GM.GetInstance ().spawnslower ();
            GM.GetInstance ().gain1HP ();
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addtenpoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
    }

    // Use this for initialization
    void Start ()
    {
	
    }
	
    // Update is called once per frame
    void Update ()
    {
	
    }
}
