/*
 * Resolves what happens when an obstacle reaches the diamond shield. A plain Dia is destroyed and
 * rewarded with spawnfaster, one coin and addfivepoint. JokerDia is destroyed, shows Effect_Coin
 * and starts the fish mode through Player and GM, along with five HP, a coin and the score. Every
 * other suit, plain or joker, is a mismatch: with GM's candie flag set, the obstacle stays and the
 * player crashes, loses HP and is stunned; otherwise the obstacle is destroyed with an effect and
 * one loseHP call. Effects appear at the shield's position for one second.
 */
using UnityEngine;

public class Shield_Dia : MonoBehaviour
{
    /// <summary>
    /// Only colliders whose name exactly matches one of the eight obstacle clone names are handled;
    /// each name selects one branch at most.
    /// </summary>
    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "Obstacle_Dia(Clone)") {
            Destroy (other.gameObject);
            // effect 넣고//
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Dia"), transform.position, Quaternion.identity);
            Destroy (effect, 1.0f);
            // Only a matching suit speeds spawning up; mismatches leave the spawn rate alone.
            GM.GetInstance ().spawnfaster ();
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addfivepoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_Spade(Clone)") {
            // candie comes from the GM component on the active object named GMobject, looked up by
            // name on every mismatch, while the other calls use GM.GetInstance.
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                // The obstacle is left in place here; the order is crashDieOn, then loseHP, then
                // stungame.
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } else {
                // With candie false, a mismatch removes the obstacle and costs HP but awards no
                // coin or score.
                Destroy (other.gameObject);
                // -1하고 effect 넣기//
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Spade"), transform.position, Quaternion.identity);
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
        if (other.gameObject.name == "Obstacle_Clover(Clone)") {
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } else {
                Destroy (other.gameObject);
                // -1하고 effect 넣기//
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Clover"), transform.position, Quaternion.identity);
                Destroy (effect, 1.0f);
                GM.GetInstance ().loseHP ();
                SoundManager.GetInstance ().MakeBreak1Sound ();
                SoundManager.GetInstance ().MakeBreak2Sound ();
            }
        }
        // JokerDia is the only joker this shield rewards; it uses Effect_Coin rather than
        // Effect_Joker, and the Player change runs before GM starts the mode.
        if (other.gameObject.name == "Obstacle_JokerDia(Clone)") {
            Destroy (other.gameObject);
            GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Coin"), transform.position, Quaternion.identity);
            Destroy (effect, 1.0f);
            Player.GetInstance ().alicefish (); // section 함수 실행, 앨리스 바뀌고
            GM.GetInstance ().startfish (); // 10초동안 느려짐, 나오는거 3배로
            GM.GetInstance ().gain5HP (); //5씩 증가
            CoinManager.GetInstance ().addOneCoin ();
            ScoreManager.GetInstance ().addfivepoint ();
            SoundManager.GetInstance ().MakeBreak1Sound ();
            SoundManager.GetInstance ().MakeBreak2Sound ();
        }
        if (other.gameObject.name == "Obstacle_JokerSpade(Clone)") {
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } else {
                Destroy (other.gameObject);
                // Joker mismatches show the shared Effect_Joker in place of a suit effect but
                // otherwise match the plain mismatch path.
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
            } else {
                Destroy (other.gameObject);
                GameObject effect = (GameObject)Instantiate (Resources.Load ("Effect_Joker"), transform.position, Quaternion.identity);
                Destroy (effect, 1.0f);
                // -1하고 effect 넣기//
                GM.GetInstance ().loseHP ();
                SoundManager.GetInstance ().MakeBreak1Sound ();
                SoundManager.GetInstance ().MakeBreak2Sound ();
            }
        }
        if (other.gameObject.name == "Obstacle_JokerClover(Clone)") {
            if (GameObject.Find ("GMobject").GetComponent<GM> ().candie) {
                GM.GetInstance ().crashDieOn ();
                GM.GetInstance ().loseHP ();
                GM.GetInstance ().stungame ();
            } else {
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
