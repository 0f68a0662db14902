/*
 * Handles the bird's trigger hits with card-suit obstacles. When the other collider's object name
 * matches one of eight spawned obstacle clones, the obstacle is removed, a short-lived effect
 * appears and shared game state is updated. Each match runs the same sequence of calls on the GM,
 * CoinManager, ScoreManager and SoundManager singletons. The JokerSpade branch is the exception:
 * it uses a different effect and adds a bird and five HP instead of one HP.
 */
using UnityEngine;

	public class BirdAlice3: MonoBehaviour
	{
		/// <summary>
		/// Matching is by exact GameObject name, so it depends on Unity appending "(Clone)" to
		/// instantiated prefabs; an object with any other name passes through every check
		/// untouched. The checks are separate ifs rather than else-ifs, but the eight names are
		/// distinct, so at most one branch runs per trigger.
		/// </summary>
		private void OnTriggerEnter(Collider other)
		{
			if(other.gameObject.name == "Obstacle_Spade(Clone)")
			{
				// Destroy defers removal until the end of the frame, so the rest of this branch
				// still runs in the same callback.
				Destroy(other.gameObject);
				// The effect is placed at the fixed world point (0, 0, -3.4), not at the bird or
				// the obstacle, and is destroyed one second later.
				GameObject g = Instantiate(Resources.Load("Effect_HP"),new Vector3(0,0,-3.4f),Quaternion.identity)as GameObject;
				Destroy(g,1f);
				// Each branch repeats this order: slow spawning, restore HP, then add one coin and
				// ten points, and play both break sounds.
				Singleton<GM>.GetInstance().spawnslower();
				Singleton<GM>.GetInstance().gain1HP();
				Singleton<CoinManager>.GetInstance().addOneCoin();
				Singleton<ScoreManager>.GetInstance().addtenpoint();
				Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
				Singleton<SoundManager>.GetInstance().MakeBreak2Sound();

			}
			if(other.gameObject.name == "Obstacle_Dia(Clone)")
			{
				Destroy(other.gameObject);
				GameObject g = Instantiate(Resources.Load("Effect_HP"),new Vector3(0,0,-3.4f),Quaternion.identity)as GameObject;
				Destroy(g,1f);
				Singleton<GM>.GetInstance().spawnslower();
				Singleton<GM>.GetInstance().gain1HP();
				Singleton<CoinManager>.GetInstance().addOneCoin();
				Singleton<ScoreManager>.GetInstance().addtenpoint();
				Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
				Singleton<SoundManager>.GetInstance().MakeBreak2Sound();

			}
			if(other.gameObject.name == "Obstacle_Heart(Clone)")
			{
				Destroy(other.gameObject);
				GameObject g = Instantiate(Resources.Load("Effect_HP"),new Vector3(0,0,-3.4f),Quaternion.identity)as GameObject;
				Destroy(g,1f);
				Singleton<GM>.GetInstance().spawnslower();
				Singleton<GM>.GetInstance().gain1HP();
				Singleton<CoinManager>.GetInstance().addOneCoin();
				Singleton<ScoreManager>.GetInstance().addtenpoint();
				Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
				Singleton<SoundManager>.GetInstance().MakeBreak2Sound();

			}
			if(other.gameObject.name == "Obstacle_Clover(Clone)")
			{
				Destroy(other.gameObject);
				GameObject g = Instantiate(Resources.Load("Effect_HP"),new Vector3(0,0,-3.4f),Quaternion.identity)as GameObject;
				Destroy(g,1f);
				Singleton<GM>.GetInstance().spawnslower();
				Singleton<GM>.GetInstance().gain1HP();
				Singleton<CoinManager>.GetInstance().addOneCoin();
				Singleton<ScoreManager>.GetInstance().addtenpoint();
				Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
				Singleton<SoundManager>.GetInstance().MakeBreak2Sound();

			}
			// This branch uses its own effect prefab, adds a bird, and grants five HP where every
			// other branch grants one.
			if(other.gameObject.name == "Obstacle_JokerSpade(Clone)")
			{
				Destroy(other.gameObject);
				GameObject g = Instantiate(Resources.Load("Effect_Joker"),new Vector3(0,0,-3.4f),Quaternion.identity)as GameObject;
				Destroy(g,1f);

				Singleton<GM>.GetInstance().spawnslower();
				Singleton<GM>.GetInstance().addbird();
				Singleton<GM>.GetInstance().gain5HP();
				Singleton<CoinManager>.GetInstance().addOneCoin();
				Singleton<ScoreManager>.GetInstance().addtenpoint();
				Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
				Singleton<SoundManager>.GetInstance().MakeBreak2Sound();

			}
			// The remaining joker suits behave exactly like the plain suits above, including the
			// HP effect and the single HP.
			if(other.gameObject.name == "Obstacle_JokerDia(Clone)")
			{
				Destroy(other.gameObject);
				GameObject g = Instantiate(Resources.Load("Effect_HP"),new Vector3(0,0,-3.4f),Quaternion.identity)as GameObject;
				Destroy(g,1f);

				Singleton<GM>.GetInstance().spawnslower();
				Singleton<GM>.GetInstance().gain1HP();
				Singleton<CoinManager>.GetInstance().addOneCoin();
				Singleton<ScoreManager>.GetInstance().addtenpoint();
				Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
				Singleton<SoundManager>.GetInstance().MakeBreak2Sound();

			}
			if(other.gameObject.name == "Obstacle_JokerHeart(Clone)")
			{
				Destroy(other.gameObject);
				GameObject g = Instantiate(Resources.Load("Effect_HP"),new Vector3(0,0,-3.4f),Quaternion.identity)as GameObject;
				Destroy(g,1f);

				Singleton<GM>.GetInstance().spawnslower();
				Singleton<GM>.GetInstance().gain1HP();
				Singleton<CoinManager>.GetInstance().addOneCoin();
				Singleton<ScoreManager>.GetInstance().addtenpoint();
				Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
				Singleton<SoundManager>.GetInstance().MakeBreak2Sound();

			}
			if(other.gameObject.name == "Obstacle_JokerClover(Clone)")
			{
				Destroy(other.gameObject);
				GameObject g = Instantiate(Resources.Load("Effect_HP"),new Vector3(0,0,-3.4f),Quaternion.identity)as GameObject;
				Destroy(g,1f);

				Singleton<GM>.GetInstance().spawnslower();
				Singleton<GM>.GetInstance().gain1HP();
				Singleton<CoinManager>.GetInstance().addOneCoin();
				Singleton<ScoreManager>.GetInstance().addtenpoint();
				Singleton<SoundManager>.GetInstance().MakeBreak1Sound();
				Singleton<SoundManager>.GetInstance().MakeBreak2Sound();

			}
		}
		/// <summary>
		/// Start and Update are empty, so all behaviour comes from the trigger callback.
		/// </summary>
		void Start ()
		{

		}
		void Update ()
		{

		}
}
