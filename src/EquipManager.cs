/*
 * Holds four static selection indices, one per equipment category, each set to 1, 2 or 3 by the
 * setter methods. Start loads the indices from PlayerPrefs, defaults each missing one to 1, and
 * saveIndex writes all four at once. EquipSC calls the setters whenever an item is chosen and
 * reads the same keys back, using these fields as fallbacks.
 */
using UnityEngine;

public class EquipManager : Singleton<EquipManager> {

	/// <summary>
	/// The setters only assign 1 to 3, but Start copies any stored integer as it is.
	/// </summary>
	public  static int aliceIndex;
	public  static int birdIndex;
	public  static int fishIndex;
	public  static int animalIndex;

	public EquipManager()
	{

	}

	public void setAlice01()
	{
		aliceIndex = 1;
	
	}
	public void setAlice02()
	{
		aliceIndex = 2;

	}
	public void setAlice03()
	{
		aliceIndex = 3;
	
	}

	public void setBird01()
	{
		birdIndex = 1;

	}
	public void setBird02()
	{
		birdIndex = 2;
	
	}
	public void setBird03()
	{
		birdIndex = 3;
		
	}

	public void setFish01()
	{
		fishIndex = 1;
		
	}
	public void setFish02()
	{
		fishIndex = 2;
		
	}
	public void setFish03()
	{
		fishIndex = 3;
	
	}

	public void setAnimal01()
	{
		animalIndex = 1;
		
	}
	public void setAnimal02()
	{
		animalIndex = 2;
		
	}
	public void setAnimal03()
	{
		animalIndex = 3;
		
	}

	/// <summary>
	/// Nothing is persisted by the setters themselves, so a choice survives only after this runs;
	/// EquipSC.startGame calls it.
	/// </summary>
	public void saveIndex()
	{
		PlayerPrefs.SetInt ("AliceIndexString", aliceIndex);
		PlayerPrefs.SetInt ("BirdIndexString", birdIndex);
		PlayerPrefs.SetInt ("FishIndexString", fishIndex);
		PlayerPrefs.SetInt ("AnimalIndexString", animalIndex);
	}
	/// <summary>
	/// Wipes all PlayerPrefs keys, coin counts included.
	/// </summary>
	public void deleteData()
	{
		PlayerPrefs.DeleteAll ();
	}

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);

		// With no saved key, each category starts on its first item.
		if (PlayerPrefs.HasKey ("AliceIndexString")) 
		{
			aliceIndex = PlayerPrefs.GetInt ("AliceIndexString", aliceIndex);
		} 
		else 
		{
			aliceIndex = 1;
		}
		if (PlayerPrefs.HasKey ("BirdIndexString")) 
		{
			birdIndex = PlayerPrefs.GetInt ("BirdIndexString", birdIndex);
		} 
		else 
		{
			birdIndex = 1;
		}
		if (PlayerPrefs.HasKey ("FishIndexString")) 
		{
			fishIndex = PlayerPrefs.GetInt ("FishIndexString", fishIndex);
		} 
		else 
		{
			fishIndex = 1;
		}
		if (PlayerPrefs.HasKey ("AnimalIndexString")) 
		{
			animalIndex = PlayerPrefs.GetInt ("AnimalIndexString", animalIndex);
		} 
		else 
		{
			animalIndex = 1;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
