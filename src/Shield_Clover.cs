/*
 * Resolves what happens when an obstacle reaches the clover shield. A plain Clover is destroyed
 * and rewarded with spawnfaster, one coin and addfivepoint. JokerClover is destroyed and starts
 * the rabbit mode through Player and GM, along with five HP, a coin and the score. Every other
 * suit, plain or joker, is a mismatch: if GM's candie flag is set, the obstacle stays and the
 * player crashes, loses HP and is stunned; otherwise the obstacle is destroyed with an effect and
 * one loseHP call. Effects spawn at the shield's position and last one second.
 */
using UnityEngine;

public class Shield_Clover : MonoBehaviour
{
    /// <summary>
    /// Branches are chosen by the exact instance name including the "(Clone)" suffix; each name
    /// matches one branch at most, and unknown colliders pass through untouched.
    /// </summary>
    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "Obstacle_Clover(Clone)") {
            Destroy (other.gameObject);
            // effect 넣고//
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Clover"), transform.position, Quaternion.identity);
            Destroy (effect, 1.0f);
            // A correct block calls spawnfaster, whereas an obstacle reaching the runner in
            // RunningAlice3 calls spawnslower.
            GM.GetInstance ().spawnfaster ();
            CoinManager.GetInstance ().addOneCoin ();
            // addfivepoint adds 500, 1000 or 1500 depending on aliceNumber.
            ScoreManager.GetInstance ().addfivepoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_Dia(Clone)") {
            // candie is read from the GM component on the active object named GMobject, found by
            // name on each hit, while the other calls go through GM.GetInstance.
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                // In this branch the obstacle is not destroyed and stays in play; the calls run in
                // the order crashDieOn, loseHP, stungame.
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } 
            else {
                // When candie is false, a mismatch still costs HP but grants no coin or score, and
                // the obstacle is removed.
                Destroy (other.gameObject);
                // -1하고 effect 넣기//
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Dia"), transform.position, Quaternion.identity);
                Destroy (effect, 1.0f);
                GM.GetInstance ().loseHP ();
                SoundManager.GetInstance ().MakeBreak1Sound ();
                SoundManager.GetInstance ().MakeBreak2Sound ();
            }
        }
        if (other.gameObject.name == "Obstacle_Heart(Clone)") {
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } 
            else {
                Destroy (other.gameObject);
                // -1하고 effect 넣기//
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Heart"), transform.position, Quaternion.identity);
                Destroy (effect, 1.0f);
                GM.GetInstance ().loseHP ();
                SoundManager.GetInstance ().MakeBreak1Sound ();
                SoundManager.GetInstance ().MakeBreak2Sound ();
            }
        }
        if (other.gameObject.name == "Obstacle_Spade(Clone)") {
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } 
            else {
                Destroy (other.gameObject);
                // -1하고 effect 넣기//
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Spade"), transform.position, Quaternion.identity);
                Destroy (effect, 1.0f);
                GM.GetInstance ().loseHP ();
                SoundManager.GetInstance ().MakeBreak1Sound ();
                SoundManager.GetInstance ().MakeBreak2Sound ();
            }
        }
        // JokerClover is the only joker this shield rewards; the Player change runs before GM
        // starts the mode.
        if (other.gameObject.name == "Obstacle_JokerClover(Clone)") {
            Destroy (other.gameObject);
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Leaf"), transform.position, Quaternion.identity);
            Destroy (effect, 1.0f);
            Player.GetInstance ().alicerabbit (); // section 함수 실행, 앨리스 바뀌고
            GM.GetInstance ().startrabbit (); // 10초동안 빨라짐, 나오는거 3배로
            GM.GetInstance ().gain5HP (); //5씩 증가
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addfivepoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_JokerDia(Clone)") {
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } 
            else {
                Destroy (other.gameObject);
                // Joker mismatches use the shared Effect_Joker instead of a suit-specific effect;
                // otherwise they follow the plain mismatch path.
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Joker"), transform.position, Quaternion.identity);
                Destroy (effect, 1.0f);
                // -1하고 effect 넣기//
                GM.GetInstance ().loseHP ();
                SoundManager.GetInstance ().MakeBreak1Sound ();
                SoundManager.GetInstance ().MakeBreak2Sound ();
            }
        }
        if (other.gameObject.name == "Obstacle_JokerHeart(Clone)") {
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } 
            else {
                Destroy (other.gameObject);
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Joker"), transform.position, Quaternion.identity);
                Destroy (effect, 1.0f);
                // -1하고 effect 넣기//
                GM.GetInstance ().loseHP ();
                SoundManager.GetInstance ().MakeBreak1Sound ();
                SoundManager.GetInstance ().MakeBreak2Sound ();
            }
        }
        if (other.gameObject.name == "Obstacle_JokerSpade(Clone)") {
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } 
            else {
                Destroy (other.gameObject);
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Joker"), transform.position, Quaternion.identity);
                Destroy (effect, 1.0f);
                // -1하고 effect 넣기//
                GM.GetInstance ().loseHP ();
                SoundManager.GetInstance ().MakeBreak1Sound ();
                SoundManager.GetInstance ().MakeBreak2Sound ();
            }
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
