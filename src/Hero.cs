/*
 * Handles contact between the Hero object created by GM.spawnhero and the suit obstacles. Any of
 * the eight plain or joker obstacle clones it touches is destroyed and scored. Each hit shows a
 * one-second effect, adds ten points through ScoreManager and plays two break sounds; anything
 * else it touches is ignored.
 */
using UnityEngine;

public class Hero : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Matching is by name, and Unity gives instantiated copies a "(Clone)" suffix, so only spawned
	/// obstacles match. A renamed prefab or an object created another way would be ignored. The
	/// checks are separate ifs, but a name can match at most one of them.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "Obstacle_Spade(Clone)") {
			// Destroy takes effect at the end of the frame, so the effect, score and sounds below
			// still run after it.
			Destroy (other.gameObject);
			var star = Instantiate (Resources.Load ("Effect_Spade"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (star, 1f);
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();



		}

		if (other.gameObject.name == "Obstacle_Dia(Clone)") {
			Destroy (other.gameObject);
			var coin = Instantiate (Resources.Load ("Effect_Dia"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (coin, 1f);

			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();


		}

		if (other.gameObject.name == "Obstacle_Heart(Clone)") {
			Destroy (other.gameObject);
			var star = Instantiate (Resources.Load ("Effect_Heart"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (star, 1f);

			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();


		}

		if (other.gameObject.name == "Obstacle_Clover(Clone)") {
			Destroy (other.gameObject);
			var coin = Instantiate (Resources.Load ("Effect_Clover"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (coin, 1f);

			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();


		}


		// Joker obstacles score the same ten points as the plain suits and all share one
		// Effect_Joker prefab.
		if (other.gameObject.name == "Obstacle_JokerSpade(Clone)") {
			Destroy (other.gameObject);
			var star = Instantiate (Resources.Load ("Effect_Joker"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (star, 1f);
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();



		}

		if (other.gameObject.name == "Obstacle_JokerDia(Clone)") {
			Destroy (other.gameObject);
			var coin = Instantiate (Resources.Load ("Effect_Joker"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (coin, 1f);

			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();


		}

		if (other.gameObject.name == "Obstacle_JokerHeart(Clone)") {
			Destroy (other.gameObject);
			var star = Instantiate (Resources.Load ("Effect_Joker"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (star, 1f);

			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();


		}

		if (other.gameObject.name == "Obstacle_JokerClover(Clone)") {
			Destroy (other.gameObject);
			var joker = Instantiate (Resources.Load ("Effect_Joker"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (joker, 1f);

			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();


		}




	}
}
