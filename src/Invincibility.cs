/*
 * Handles a trigger collision with an obstacle: the other object's name picks one of eight cases,
 * and each destroys the obstacle, spawns a short-lived effect, calls the coin and score managers
 * and plays two break sounds. The four Joker cases also spawn a Hero object for five seconds and
 * play an extra sound.
 */
using UnityEngine;

public class Invincibility : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		// Matching is by exact name, including the (Clone) suffix Unity adds to instantiated
		// copies, so a renamed prefab or an object renamed after spawning falls through every
		// branch. The names all differ, so at most one branch runs per collision.
		if(other.gameObject.name == "Obstacle_Spade(Clone)") {
			Destroy(other.gameObject);
			// Resources.Load needs the effect asset under a Resources folder; the suit effects
			// spawn at a fixed point rather than at the obstacle, and the delayed Destroy removes
			// each after one second.
			GameObject effectIns = Instantiate(Resources.Load("Effect_Spade"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
			Destroy(effectIns, 1f);
			
			CoinManager.GetInstance().addOneCoin();
			ScoreManager.GetInstance().addfivepoint();

			SoundManager.GetInstance().MakeBreak1Sound();
			SoundManager.GetInstance().MakeBreak2Sound();
		}
		if(other.gameObject.name == "Obstacle_Dia(Clone)") {
			Destroy(other.gameObject);
			GameObject effectIns = Instantiate(Resources.Load("Effect_Dia"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
			Destroy(effectIns, 1f);
			
			CoinManager.GetInstance().addOneCoin();
			ScoreManager.GetInstance().addfivepoint();

			SoundManager.GetInstance().MakeBreak1Sound();
			SoundManager.GetInstance().MakeBreak2Sound();
		}
		if(other.gameObject.name == "Obstacle_Heart(Clone)") {
			Destroy(other.gameObject);
			GameObject effectIns = Instantiate(Resources.Load("Effect_Heart"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
			Destroy(effectIns, 1f);
			
			CoinManager.GetInstance().addOneCoin();
			ScoreManager.GetInstance().addfivepoint();

			SoundManager.GetInstance().MakeBreak1Sound();
			SoundManager.GetInstance().MakeBreak2Sound();
		}
		if(other.gameObject.name == "Obstacle_Clover(Clone)") {
			Destroy(other.gameObject);
			GameObject effectIns = Instantiate(Resources.Load("Effect_Clover"), new Vector3(0f, 0f, -3.4f), Quaternion.identity) as GameObject;
			Destroy(effectIns, 1f);
			
			CoinManager.GetInstance().addOneCoin();
			ScoreManager.GetInstance().addfivepoint();

			SoundManager.GetInstance().MakeBreak1Sound();
			SoundManager.GetInstance().MakeBreak2Sound();
		}
		if(other.gameObject.name == "Obstacle_JokerSpade(Clone)") {
			Destroy(other.gameObject);

			// Joker effects spawn at this object's position instead of the fixed point used for
			// the suits.
			GameObject effectIns = Instantiate(Resources.Load("Effect_Joker"), transform.position, Quaternion.identity) as GameObject;
			Destroy(effectIns, 1f);

			// Each Joker hit spawns its own Hero at a fixed point, so hits less than five seconds
			// apart leave several alive at once.
			GameObject heroIns = Instantiate(Resources.Load("Hero"), new Vector3(0f, 0f, -3.28f), Quaternion.identity) as GameObject;
			Destroy(heroIns, 5f);

			CoinManager.GetInstance().addOneCoin();
			ScoreManager.GetInstance().addfivepoint();

			// The two break sounds are shared with the suit cases; the third call is what sets
			// Joker hits apart.
			SoundManager.GetInstance().MakeBreak1Sound();
			SoundManager.GetInstance().MakeBreak2Sound();
			SoundManager.GetInstance().MakeYahooSound();
		}
		if(other.gameObject.name == "Obstacle_JokerDia(Clone)") {
			Destroy(other.gameObject);
			
			GameObject effectIns = Instantiate(Resources.Load("Effect_Joker"), transform.position, Quaternion.identity) as GameObject;
			Destroy(effectIns, 1f);
			
			GameObject heroIns = Instantiate(Resources.Load("Hero"), new Vector3(0f, 0f, -3.28f), Quaternion.identity) as GameObject;
			Destroy(heroIns, 5f);
			
			CoinManager.GetInstance().addOneCoin();
			ScoreManager.GetInstance().addfivepoint();
			
			SoundManager.GetInstance().MakeBreak1Sound();
			SoundManager.GetInstance().MakeBreak2Sound();
			SoundManager.GetInstance().MakeYahooSound();
		}
		if(other.gameObject.name == "Obstacle_JokerHeart(Clone)") {
			Destroy(other.gameObject);
			
			GameObject effectIns = Instantiate(Resources.Load("Effect_Joker"), transform.position, Quaternion.identity) as GameObject;
			Destroy(effectIns, 1f);
			
			GameObject heroIns = Instantiate(Resources.Load("Hero"), new Vector3(0f, 0f, -3.28f), Quaternion.identity) as GameObject;
			Destroy(heroIns, 5f);
			
			CoinManager.GetInstance().addOneCoin();
			ScoreManager.GetInstance().addfivepoint();
			
			SoundManager.GetInstance().MakeBreak1Sound();
			SoundManager.GetInstance().MakeBreak2Sound();
			SoundManager.GetInstance().MakeYahooSound();
		}
		if(other.gameObject.name == "Obstacle_JokerClover(Clone)") {
			Destroy(other.gameObject);
			
			GameObject effectIns = Instantiate(Resources.Load("Effect_Joker"), transform.position, Quaternion.identity) as GameObject;
			Destroy(effectIns, 1f);
			
			GameObject heroIns = Instantiate(Resources.Load("Hero"), new Vector3(0f, 0f, -3.28f), Quaternion.identity) as GameObject;
			Destroy(heroIns, 5f);

			CoinManager.GetInstance().addOneCoin();
			ScoreManager.GetInstance().addfivepoint();
			
			SoundManager.GetInstance().MakeBreak1Sound();
			SoundManager.GetInstance().MakeBreak2Sound();
			SoundManager.GetInstance().MakeYahooSound();
		}
	}
	void Start () {
	
	}

	void Update () {
		
	}
}
