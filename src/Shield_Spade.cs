/*
 * Handles obstacles that enter this shield's trigger collider, choosing the outcome by each
 * obstacle's exact object name. A spade obstacle is broken for a reward: it is destroyed, an
 * effect plays, GM spawns faster, and a coin and score are added. The joker spade is also broken,
 * but it puts Player and GM into the bird state and grants HP instead of speeding up spawns. Every
 * other suit, plain or joker, costs HP. GM's candie flag, read at contact time, decides whether
 * that obstacle is broken or sets off the crash-and-stun path.
 */
using UnityEngine;


public class Shield_Spade : MonoBehaviour {
	void Start () {
	
	}
	
	/// <summary>
	/// Unity calls this for each collider entering the trigger. Only names carrying Unity's
	/// "(Clone)" suffix for instantiated copies are matched. The checks are independent ifs, but
	/// the names are distinct, so at most one branch fires per contact.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "Obstacle_Spade(Clone)") {
			Destroy (other.gameObject);
			// The effect appears at the shield's own position. It is destroyed one second later so
			// that effects don't accumulate.
			GameObject particle = Instantiate (Resources.Load ("Effect_Spade"), this.transform.position, Quaternion.identity)as GameObject;
			Destroy (particle, 1);
			// Only the matching plain suit calls spawnfaster; hitting a wrong suit leaves the
			// spawn rate unchanged.
			Singleton<GM>.GetInstance ().spawnfaster ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addfivepoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}
		
		if(other.gameObject.name == "Obstacle_Dia(Clone)"){
			// candie is looked up afresh on each contact from the GM component on the object named
			// GMobject, rather than through Singleton<GM>.
			bool isalicecrazy = GameObject.Find("GMobject").GetComponent<GM>().candie;
			// When candie is true, the obstacle is not destroyed and no effect or sound plays; GM
			// runs crashDieOn, then loseHP, then stungame. When it is false, the obstacle breaks
			// with its suit effect, but loseHP is still called. Either way a wrong suit costs HP.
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
		
		if(other.gameObject.name == "Obstacle_Heart(Clone)"){
			bool isalicecrazy = GameObject.Find("GMobject").GetComponent<GM>().candie;
			if (isalicecrazy) {
				Singleton<GM>.GetInstance ().crashDieOn ();
				Singleton<GM>.GetInstance ().loseHP ();
				Singleton<GM>.GetInstance ().stungame ();
			} else {
				Destroy (other.gameObject);
				GameObject particle = Instantiate (Resources.Load ("Effect_Heart"), this.transform.position, Quaternion.identity)as GameObject;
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
		
		// The joker of this shield's suit is broken regardless of candie. Unlike the other breaks,
		// it uses the Effect_HP resource. Player.alicebird and GM.startbird run before gain5HP,
		// then the coin, score and sounds follow.
		if (other.gameObject.name == "Obstacle_JokerSpade(Clone)") {
			Destroy (other.gameObject);
			GameObject particle = Instantiate (Resources.Load ("Effect_HP"), this.transform.position, Quaternion.identity) as GameObject;
			Destroy (particle, 1);
			Singleton<Player>.GetInstance ().alicebird ();
			Singleton<GM>.GetInstance ().startbird ();
			Singleton<GM>.GetInstance ().gain5HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addfivepoint ();
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}
		
		// Each wrong-suit joker shares Effect_Joker and follows the same candie rule as the plain
		// wrong suits.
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
		
		if(other.gameObject.name == "Obstacle_JokerHeart(Clone)"){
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
	/// Start and Update do nothing; this component acts only through OnTriggerEnter.
	/// </summary>
	void Update () {
	
	}
}
