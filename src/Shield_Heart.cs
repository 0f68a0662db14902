/*
 * Reacts when an obstacle enters this shield's trigger collider, and the obstacle's exact object
 * name decides what happens. A heart obstacle is broken for a reward: it is destroyed, an effect
 * plays, GM spawns faster, and a coin and score are added. The joker heart is also broken, but it
 * switches Player and GM into the run state and grants HP instead of speeding up spawns. Every
 * other suit, plain or joker, costs HP. GM's candie flag, read at the moment of contact, decides
 * whether that obstacle is broken or sets off the crash-and-stun path.
 */
using UnityEngine;

public class Shield_Heart : MonoBehaviour {
	void Start () {
	
	}

	/// <summary>
	/// Unity calls this for each collider that enters the trigger. The names include the "(Clone)"
	/// suffix that Unity gives to instantiated copies, so only spawned obstacles match. An object
	/// with any other name falls through every check and nothing happens. The checks are separate
	/// ifs, but the names all differ, so at most one branch runs per contact.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "Obstacle_Heart(Clone)") {
			Destroy (other.gameObject);
			// The effect is spawned at the shield's position, not the obstacle's. It is cast to
			// GameObject so that it can be scheduled for removal on the next line.
			GameObject particle = Instantiate (Resources.Load ("Effect_Heart"), this.transform.position, Quaternion.identity)as GameObject;
			// The effect is destroyed one second after it appears, so repeated breaks don't pile
			// up effects in the scene.
			Destroy (particle, 1);
			// Only the matching plain suit calls spawnfaster; wrong-suit contacts never change the
			// spawn rate.
			Singleton<GM>.GetInstance ().spawnfaster ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addfivepoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();

		}

		if(other.gameObject.name == "Obstacle_Dia(Clone)"){
			// candie is read on every contact from the GM component on the scene object named
			// GMobject, while the calls that follow go through the Singleton accessor.
			bool isalicecrazy = GameObject.Find("GMobject").GetComponent<GM>().candie;
			// When candie is true, the obstacle stays in place with no effect or sound, and GM
			// runs crashDieOn, loseHP and stungame in that order. Otherwise the obstacle is
			// broken, but loseHP is still called, so a wrong suit costs HP either way.
			if (isalicecrazy) {
				Singleton<GM>.GetInstance ().crashDieOn ();
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<GM>.GetInstance ().stungame ();
			} else {
				Destroy (other.gameObject);
				GameObject particle = Instantiate (Resources.Load ("Effect_Dia"), this.transform.position, Quaternion.identity)as GameObject;
				Destroy (particle, 1);
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
				Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
			}
		}

		if(other.gameObject.name == "Obstacle_Spade(Clone)"){
			bool isalicecrazy = GameObject.Find("GMobject").GetComponent<GM>().candie;
			if (isalicecrazy) {
				Singleton<GM>.GetInstance ().crashDieOn ();
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<GM>.GetInstance ().stungame ();
			} else {
				Destroy (other.gameObject);
				GameObject particle = Instantiate (Resources.Load ("Effect_Spade"), this.transform.position, Quaternion.identity)as GameObject;
				Destroy (particle, 1);
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
				Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
			}
		}

		if(other.gameObject.name == "Obstacle_Clover(Clone)"){
			bool isalicecrazy = GameObject.Find("GMobject").GetComponent<GM>().candie;
			if (isalicecrazy) {
				Singleton<GM>.GetInstance ().crashDieOn ();
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<GM>.GetInstance ().stungame ();
			} else {
				Destroy (other.gameObject);
				GameObject particle = Instantiate (Resources.Load ("Effect_Clover"), this.transform.position, Quaternion.identity)as GameObject;
				Destroy (particle, 1);
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
				Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
			}
		}

		// The joker of the shield's own suit is broken whatever candie holds. Player.alicerun and
		// GM.startrun are called before gain5HP, and then the usual coin, score and sounds follow.
		if (other.gameObject.name == "Obstacle_JokerHeart(Clone)") {
			Destroy (other.gameObject);
			GameObject particle = Instantiate (Resources.Load ("Effect_Flower"), this.transform.position, Quaternion.identity)as GameObject;
			Destroy (particle, 1);
			Singleton<Player>.GetInstance ().alicerun ();
			Singleton<GM>.GetInstance ().startrun ();
			Singleton<GM>.GetInstance ().gain5HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addfivepoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();

		}

		// All three wrong-suit jokers use the same Effect_Joker resource. Apart from that effect
		// they follow the same candie rule as the plain wrong suits.
		if(other.gameObject.name == "Obstacle_JokerDia(Clone)"){
			bool isalicecrazy = GameObject.Find("GMobject").GetComponent<GM>().candie;
			if (isalicecrazy) {
				Singleton<GM>.GetInstance ().crashDieOn ();
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<GM>.GetInstance ().stungame ();
			} else {
				Destroy (other.gameObject);
				GameObject particle = Instantiate (Resources.Load ("Effect_Joker"), this.transform.position, Quaternion.identity)as GameObject;
				Destroy (particle, 1);
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
				Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
			}
		}

		if(other.gameObject.name == "Obstacle_JokerSpade(Clone)"){
			bool isalicecrazy = GameObject.Find("GMobject").GetComponent<GM>().candie;
			if (isalicecrazy) {
				Singleton<GM>.GetInstance ().crashDieOn ();
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<GM>.GetInstance ().stungame ();
			} else {
				Destroy (other.gameObject);
				GameObject particle = Instantiate (Resources.Load ("Effect_Joker"), this.transform.position, Quaternion.identity)as GameObject;
				Destroy (particle, 1);
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
				Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
			}
		}

		if(other.gameObject.name == "Obstacle_JokerClover(Clone)"){
			bool isalicecrazy = GameObject.Find("GMobject").GetComponent<GM>().candie;
			if (isalicecrazy) {
				Singleton<GM>.GetInstance ().crashDieOn ();
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<GM>.GetInstance ().stungame ();
			} else {
				Destroy (other.gameObject);
				GameObject particle = Instantiate (Resources.Load ("Effect_Joker"), this.transform.position, Quaternion.identity)as GameObject;
				Destroy (particle, 1);
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
				Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
			}
		}

	}

	/// <summary>
	/// Start and Update are empty; all of this shield's behaviour happens in OnTriggerEnter.
	/// </summary>
	void Update () {
	
	}
}
