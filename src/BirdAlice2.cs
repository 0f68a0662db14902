/*
 * Gives a second bird the same trigger rewards as BirdAlice for the same card obstacles. A
 * matching spawned clone is destroyed, a one-second effect is shown, and the GM, CoinManager,
 * ScoreManager and SoundManager singletons are updated. Plain cards and most Jokers give one HP,
 * one coin and the addtenpoint score call. JokerSpade gives gain5HP and addbird. Its only visible
 * effect is Effect_Joker at the fixed point, with no effect at this bird's position.
 */
using UnityEngine;

public class BirdAlice2 : MonoBehaviour {

	/// <summary>
	/// Fires only for trigger contacts where a Rigidbody is involved. The names are compared
	/// exactly, so an object renamed after Instantiate, or one placed in the scene rather than
	/// cloned, never matches.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Obstacle_Spade(Clone)") {
			// The obstacle stays readable until the frame ends because Unity defers Destroy, so
			// the lines after it still run.
			Destroy (other.gameObject);

			// Instantiate(Prefab, Position, Rotation)
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_HP"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			// Every reward block begins with spawnslower, so each collected card, Joker or not,
			// makes the same call to GM.
			Singleton<GM>.GetInstance ().spawnslower ();
			Singleton<GM>.GetInstance ().gain1HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();

			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		// Diamond, Heart and Clover repeat the Spade block exactly.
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

			// JokerSpade shows only this fixed-point effect; BirdAlice also spawns Effect_Yellow
			// at the bird.
			GameObject Fall1 = Instantiate (Resources.Load ("Effect_Joker"), new Vector3 (0, 0, -3.4f), Quaternion.identity)as GameObject;
			Destroy (Fall1, 1);

			Singleton<GM>.GetInstance ().spawnslower ();
			// addbird and gain5HP replace the usual gain1HP, so this card gives 5 HP where the
			// others give 1.
			Singleton<GM>.GetInstance ().addbird ();
			Singleton<GM>.GetInstance ().gain5HP ();
			Singleton<CoinManager>.GetInstance ().addOneCoin ();
			Singleton<ScoreManager>.GetInstance ().addtenpoint ();

			Singleton<SoundManager>.GetInstance ().MakeBreak1Sound ();
			Singleton<SoundManager>.GetInstance ().MakeBreak2Sound ();
		}

		// The remaining Joker suits use the plain-card reward, including the Effect_HP visual.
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
