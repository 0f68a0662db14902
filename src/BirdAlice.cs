/*
 * Turns this bird's trigger contacts with spawned card obstacles into rewards. Each match removes
 * the obstacle, plays a short-lived effect and calls the shared GM, CoinManager, ScoreManager and
 * SoundManager singletons. Every card grants one coin and the addtenpoint score call. JokerSpade
 * alone gives gain5HP and addbird instead of gain1HP. The ifs are independent, but the names are
 * distinct, so at most one block runs per contact.
 */
using UnityEngine;

public class BirdAlice : MonoBehaviour {
	/// <summary>
	/// Unity calls this only when one of the two colliders is a trigger and at least one side has a
	/// Rigidbody. Matching uses the exact, case-sensitive object name, so only copies made by
	/// Instantiate (which appends "(Clone)") of the listed prefabs count; anything else passes
	/// through with no effect.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Obstacle_Spade(Clone)") {
			// Unity defers Destroy to the end of the frame, so the reward calls below still run in
			// this same contact.
			Destroy (other.gameObject);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_HP"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			// The effect object removes itself one second after it appears, so repeated hits never
			// pile up effects.
			Destroy (Fall1, 1);

			// Each block calls GM before the coin, score and sound managers. Keep this order if
			// one of them reads state another changes.
			Singleton<GM>.GetInstance ().spawnslower ();
			Singleton<GM>.GetInstance ().gain1HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();

			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		// Diamond, Heart and Clover repeat the Spade reward exactly; a change to one suit has to
		// be copied to each block and to BirdAlice2.
		if (other.gameObject.name == "Obstacle_Dia(Clone)") {
			Destroy (other.gameObject);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_HP"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			Singleton<GM>.GetInstance ().spawnslower ();
			Singleton<GM>.GetInstance ().gain1HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
		
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		if (other.gameObject.name == "Obstacle_Heart(Clone)") {
			Destroy (other.gameObject);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_HP"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			Singleton<GM>.GetInstance ().spawnslower ();
			Singleton<GM>.GetInstance ().gain1HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			 
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		if (other.gameObject.name == "Obstacle_Clover(Clone)") {
			Destroy (other.gameObject);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_HP"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			Singleton<GM>.GetInstance ().spawnslower ();
			Singleton<GM>.GetInstance ().gain1HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();

			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		/// มาถึง 5 HP -------
		if (other.gameObject.name == "Obstacle_JokerSpade(Clone)") {
			Destroy (other.gameObject);

			// The Joker effect spawns at the same fixed point as Effect_HP, not at the bird. The
			// name must match an asset under a Resources folder.
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_Joker"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall2 = Instantiate (Resources.Load ("Effect_Yellow"), transform.position, Quaternion.identity)as GameObject;
			Destroy (Fall2, 1);

			Singleton<GM>.GetInstance ().spawnslower ();
			// addbird is only ever called for JokerSpade; the other Joker suits give just one HP.
			Singleton<GM>.GetInstance ().addbird ();
			Singleton<GM>.GetInstance ().gain5HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
 
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		// JokerDia, JokerHeart and JokerClover use the plain-suit reward: Effect_HP, gain1HP, one
		// coin and addtenpoint, with no addbird call.
		if (other.gameObject.name == "Obstacle_JokerDia(Clone)") {
			Destroy (other.gameObject);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_HP"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			Singleton<GM>.GetInstance ().spawnslower ();
			Singleton<GM>.GetInstance ().gain1HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();
			
			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		if (other.gameObject.name == "Obstacle_JokerHeart(Clone)") {
			Destroy (other.gameObject);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_HP"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			Singleton<GM>.GetInstance ().spawnslower ();
			Singleton<GM>.GetInstance ().gain1HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();

			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		if (other.gameObject.name == "Obstacle_JokerClover(Clone)") {
			Destroy (other.gameObject);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_HP"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			Singleton<GM>.GetInstance ().spawnslower ();
			Singleton<GM>.GetInstance ().gain1HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();

			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
