/*
 * Drives an equipment-selection screen with four categories of three items each. Clicking a
 * category button toggles that category's popup, so at most one popup and one button mark are
 * shown, and the four isXPopupOn flags track which. Choosing an item shows its model and mark,
 * hides the other two in its group, and records the index in EquipManager. Start reads unlock
 * codes and saved indices, removes the covers of unlocked items and applies the saved choices.
 * startGame then loads the play scene and saves the indices.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EquipSC : Singleton<EquipSC> {

	/// <summary>
	/// Selected index per group, read in Start. The setStarting methods act only on 1, 2 or 3; any
	/// other value leaves the group's objects as the scene set them.
	/// </summary>
	public int aliceNum;
	public int birdNum;
	public int fishNum;
	public int animalNum;

	/// <summary>
	/// Unlock state of items two and three in each group; a value of 1 hides the matching cover.
	/// The first item of each group has no code and no cover.
	/// </summary>
	public int alice02Code;
	public int alice03Code;
	public int bird02Code;
	public int bird03Code;
	public int fish02Code;
	public int fish03Code;
	public int animal02Code;
	public int animal03Code;

	/// <summary>
	/// Mirror which popup is open; the click methods read them to choose between opening and
	/// closing.
	/// </summary>
	public bool isAlicePopupOn;
	public bool isBirdPopupOn;
	public bool isFishPopupOn;
	public bool isAnimalPopupOn;

	public GameObject equipAlice01;
	public GameObject equipAlice02;
	public GameObject equipAlice03;

	public GameObject equipBluebird;
	public GameObject equipButterfly;
	public GameObject equipMacaw;

	public GameObject equipRedfish;
	public GameObject equipTutle;
	public GameObject equipFrog;

	public GameObject equipRabbit;
	public GameObject equipPanda;
	public GameObject equipTiger;

	/// <summary>
	/// Mark objects highlight the chosen item, and Cover objects lie over items not yet unlocked.
	/// </summary>
	public GameObject alice01Mark;
	public GameObject alice02Mark;
	public GameObject alice02Cover;
	public GameObject alice03Mark;
	public GameObject alice03Cover;

	public GameObject bluebirdMark;
	public GameObject butterflyMark;
	public GameObject butterflyCover;
	public GameObject macawMark;
	public GameObject macawCover;

	public GameObject redfishMark;
	public GameObject tutleMark;
	public GameObject tutleCover;	
	public GameObject frogMark;
	public GameObject frogCover;

	public GameObject rabbitMark;
	public GameObject pandaMark;
	public GameObject pandaCover;	
	public GameObject tigerMark;
	public GameObject tigerCover;

	public GameObject alicePopup;
	public GameObject birdPopup;
	public GameObject fishPopup;
	public GameObject animalPopup;

	public GameObject aliceButtonMark;
	public GameObject birdButtonMark;
	public GameObject fishButtonMark;
	public GameObject animalButtonMark;


	/// <summary>
	/// If the Alice popup is closed, it opens and any other popup closes. If it is already open,
	/// every popup closes. For example, clicking Alice while Bird is open simply switches to Alice.
	/// </summary>
	public void clickAliceButton()
	{

		if (isAlicePopupOn == false) 
		{
			activeAlicePopup();
		} 
		else 
		{
			allPopupOff();
		}

	}
	public void clickBirdButton()
	{
		
		if (isBirdPopupOn == false) 
		{
			activeBirdPopup();
		} 
		else 
		{
			allPopupOff();
		}
		
	}
	public void clickFishButton()
	{
		
		if (isFishPopupOn == false) 
		{
			activeFishPopup();
		} 
		else 
		{
			allPopupOff();
		}
		
	}
	public void clickAnimalButton()
	{

		if (isAnimalPopupOn == false) 
		{
			activeAnimalPopup();
		} 
		else 
		{
			allPopupOff();
		}
		
	}

	/// <summary>
	/// Sets every popup, mark and flag explicitly, so the result is the same whatever was open
	/// before.
	/// </summary>
	public void activeAlicePopup()
	{
		
		alicePopup.SetActive (true);
		birdPopup.SetActive (false);
		fishPopup.SetActive (false);
		animalPopup.SetActive (false);
		
		aliceButtonMark.SetActive (true);
		birdButtonMark.SetActive (false);
		fishButtonMark.SetActive (false);
		animalButtonMark.SetActive (false);
		
		isAlicePopupOn = true;
		isBirdPopupOn = false;
		isFishPopupOn = false;
		isAnimalPopupOn = false;
	}
	public void activeBirdPopup()
	{

		birdPopup.SetActive (true);
		alicePopup.SetActive (false);
		fishPopup.SetActive (false);
		animalPopup.SetActive (false);

		aliceButtonMark.SetActive (false);
		birdButtonMark.SetActive (true);
		fishButtonMark.SetActive (false);
		animalButtonMark.SetActive (false);

		isBirdPopupOn = true;
		isAlicePopupOn = false;
		isFishPopupOn = false;
		isAnimalPopupOn = false;
	}
	public void activeFishPopup()
	{

		fishPopup.SetActive (true);
		birdPopup.SetActive (false);
		alicePopup.SetActive (false);
		animalPopup.SetActive (false);

		aliceButtonMark.SetActive (false);
		birdButtonMark.SetActive (false);
		fishButtonMark.SetActive (true);
		animalButtonMark.SetActive (false);

		isFishPopupOn = true;
		isBirdPopupOn = false;
		isAlicePopupOn = false;
		isAnimalPopupOn = false;
	}
	public void activeAnimalPopup()
	{

		animalPopup.SetActive (true);
		birdPopup.SetActive (false);
		fishPopup.SetActive (false);
		alicePopup.SetActive (false);

		aliceButtonMark.SetActive (false);
		birdButtonMark.SetActive (false);
		fishButtonMark.SetActive (false);
		animalButtonMark.SetActive (true);
		
		isAnimalPopupOn = true;
		isBirdPopupOn = false;
		isFishPopupOn = false;
		isAlicePopupOn = false;
	}

	/// <summary>
	/// Returns to the no-popup state, in which each click method will open its own popup next.
	/// </summary>
	public void allPopupOff()
	{
		alicePopup.SetActive (false);
		birdPopup.SetActive (false);
		fishPopup.SetActive (false);
		animalPopup.SetActive (false);
		
		aliceButtonMark.SetActive (false);
		birdButtonMark.SetActive (false);
		fishButtonMark.SetActive (false);
		animalButtonMark.SetActive (false);
		
		isAlicePopupOn = false;
		isBirdPopupOn = false;
		isFishPopupOn = false;
		isAnimalPopupOn = false;
	}

	/// <summary>
	/// Changes only the in-memory EquipManager index; it is persisted when startGame calls
	/// saveIndex.
	/// </summary>
	public void activeAlice01()
	{
		equipAlice01.SetActive (true);
		equipAlice02.SetActive (false);	
		equipAlice03.SetActive(false);
		
		alice01Mark.SetActive (true);
		alice02Mark.SetActive (false);
		alice03Mark.SetActive (false);

		EquipManager.GetInstance ().setAlice01 ();
	}
	public void activeAlice02()
	{
		equipAlice02.SetActive (true);
		equipAlice01.SetActive (false);
		equipAlice03.SetActive(false);

		alice02Mark.SetActive (true);
		alice01Mark.SetActive (false);
		alice03Mark.SetActive (false);

		EquipManager.GetInstance ().setAlice02 ();
	}
	public void activeAlice03()
	{
		equipAlice03.SetActive (true);
		equipAlice01.SetActive (false);
		equipAlice02.SetActive (false);

		alice03Mark.SetActive (true);
		alice01Mark.SetActive (false);
		alice02Mark.SetActive (false);

		EquipManager.GetInstance ().setAlice03 ();
	}

	/// <summary>
	/// Bird group order: bluebird is 1, butterfly 2, macaw 3, matching the birdNum values in
	/// setStartingBird.
	/// </summary>
	public void activeBlueBird()
	{
		equipBluebird.SetActive (true);
		equipButterfly.SetActive (false);	
		equipMacaw.SetActive(false);
		
		bluebirdMark.SetActive(true);
		butterflyMark.SetActive (false);
		macawMark.SetActive (false);
		
		EquipManager.GetInstance ().setBird01 ();
	}
	public void activeButterfly()
	{
		equipBluebird.SetActive (false);
		equipButterfly.SetActive (true);
		equipMacaw.SetActive(false);
		
		bluebirdMark.SetActive (false);
		butterflyMark.SetActive(true);
		macawMark.SetActive (false);
		
		EquipManager.GetInstance ().setBird02 ();
	}
	public void activeMacaw()
	{
		equipBluebird.SetActive (false);
		equipButterfly.SetActive (false);
		equipMacaw.SetActive(true);
		
		bluebirdMark.SetActive (false);
		butterflyMark.SetActive(false);
		macawMark.SetActive (true);

		EquipManager.GetInstance ().setBird03 ();
	}
	/// <summary>
	/// Fish group order: redfish is 1, tutle 2, frog 3.
	/// </summary>
	public void activeRedfish()
	{
		equipRedfish.SetActive (true);
		equipTutle.SetActive (false);	
		equipFrog.SetActive(false);
		
		redfishMark.SetActive(true);
		tutleMark.SetActive (false);
		frogMark.SetActive (false);
		
		EquipManager.GetInstance ().setFish01 ();
	}
	public void activetutle()
	{
		equipRedfish.SetActive (false);
		equipTutle.SetActive (true);
		equipFrog.SetActive(false);
		
		redfishMark.SetActive(false);
		tutleMark.SetActive (true);
		frogMark.SetActive (false);
		
		EquipManager.GetInstance ().setFish02 ();
	}
	public void activeFrog()
	{
		equipRedfish.SetActive (false);
		equipTutle.SetActive (false);
		equipFrog.SetActive(true);

		redfishMark.SetActive(false);
		tutleMark.SetActive (false);
		frogMark.SetActive (true);

		EquipManager.GetInstance ().setFish03 ();
	}

	/// <summary>
	/// Animal group order: rabbit is 1, panda 2, tiger 3.
	/// </summary>
	public void activeRabbit()
	{
		equipRabbit.SetActive (true);
		equipPanda.SetActive (false);	
		equipTiger.SetActive(false);
		
		rabbitMark.SetActive (true);
		pandaMark.SetActive (false);
		tigerMark.SetActive (false);
		
		EquipManager.GetInstance ().setAnimal01 ();
	}
	public void activePanda()
	{
		equipRabbit.SetActive (false);
		equipPanda.SetActive (true);
		equipTiger.SetActive(false);
		
		rabbitMark.SetActive (false);
		pandaMark.SetActive (true);
		tigerMark.SetActive (false);
		
		EquipManager.GetInstance ().setAnimal02 ();
	}
	public void activeTiger()
	{
		equipRabbit.SetActive (false);
		equipPanda.SetActive (false);
		equipTiger.SetActive(true);
		
		rabbitMark.SetActive (false);
		pandaMark.SetActive (false);
		tigerMark.SetActive (true);
		
		EquipManager.GetInstance ().setAnimal03 ();
	}

	/// <summary>
	/// These are separate ifs, but aliceNum holds one value, so at most one branch runs. It
	/// re-sends the same index to EquipManager.
	/// </summary>
	public void setStartingAlice()
	{
		if (aliceNum == 1) 
		{
			activeAlice01();
		}
		if (aliceNum == 2) 
		{
			activeAlice02();
		}
		if (aliceNum == 3) 
		{
			activeAlice03();
		}
	}
	public void setStartingBird()
	{
		if (birdNum == 1) 
		{
			activeBlueBird();
		}
		if (birdNum == 2) 
		{
			activeButterfly();
		}
		if (birdNum == 3) 
		{
			activeMacaw();
		}
	}
	public void setStartingFish()
	{
		if (fishNum == 1) 
		{
			activeRedfish();
		}
		if (fishNum == 2) 
		{
			activetutle();
		}
		if (fishNum == 3) 
		{
			activeFrog();
		}
	}
	public void setStartingAnimal()
	{
		if (animalNum == 1) 
		{
			activeRabbit();
		}
		if (animalNum == 2) 
		{
			activePanda();
		}
		if (animalNum == 3) 
		{
			activeTiger();
		}
	}

	/// <summary>
	/// Only hides covers and never shows one, so a cover stays visible for any code other than 1,
	/// such as 0.
	/// </summary>
	public void checkEnableplayer()
	{
		if (alice02Code == 1) 
		{
			alice02Cover.SetActive (false);
		}
		if (alice03Code == 1) 
		{
			alice03Cover.SetActive (false);
		}
		if (bird02Code == 1) 
		{
			butterflyCover.SetActive (false);
		}
		if (bird03Code == 1) 
		{
			macawCover.SetActive (false);
		}
		if (fish02Code == 1) 
		{
			tutleCover.SetActive (false);
		}
		if (fish03Code == 1) 
		{
			frogCover.SetActive (false);
		}
		if (animal02Code == 1) 
		{
			pandaCover.SetActive (false);
		}
		if (animal03Code == 1) 
		{
			tigerCover.SetActive (false);
		}
	}

	/// <summary>
	/// The calls after LoadScene still run in this call, because Unity completes the scene switch
	/// later rather than immediately, so the current selections are saved.
	/// </summary>
	public void startGame()
	{
		SceneManager.LoadScene ("Alice_Play");
		EquipManager.GetInstance ().saveIndex ();
		SoundManager.GetInstance ().bgmmuteOn ();
		KeyTime.GetInstance ().SaveRemainKey ();
	}

	public void buttonsound()
	{
		SoundManager.GetInstance ().MaketingSound ();
	}

	/// <summary>
	/// Spawns the info effect at this object's position and removes it after two seconds.
	/// </summary>
	public void lockInfo()
	{
		GameObject effect = Instantiate (Resources.Load ("Effect_InfoEquip"), transform.position, Quaternion.identity) as GameObject;
		Destroy (effect, 2f);
	}


	// Use this for initialization
	void Start () {
	
		// When a key is absent, each code falls back to the matching static ShopSC value.
		alice02Code = PlayerPrefs.GetInt ("Alice02CodeString", ShopSC.alice02SellCode);
		alice03Code = PlayerPrefs.GetInt ("Alice03CodeString", ShopSC.alice03SellCode);
		bird02Code = PlayerPrefs.GetInt ("Bird02CodeString", ShopSC.bird02SellCode);
		bird03Code = PlayerPrefs.GetInt ("Bird03CodeString", ShopSC.bird03SellCode);
		fish02Code = PlayerPrefs.GetInt ("Fish02CodeString", ShopSC.fish02SellCode);
		fish03Code = PlayerPrefs.GetInt ("Fish03CodeString", ShopSC.fish03SellCode);
		animal02Code = PlayerPrefs.GetInt ("Animal02CodeString", ShopSC.animal02SellCode);
		animal03Code = PlayerPrefs.GetInt ("Animal03CodeString", ShopSC.animal03SellCode);

		// Covers are cleared before the saved selections are applied.
		checkEnableplayer ();

		// These keys are the ones EquipManager.saveIndex writes. When a key is missing, the
		// EquipManager static index is used; if that is still 0, no setStarting branch matches and
		// no item in the group is activated.
		aliceNum = PlayerPrefs.GetInt ("AliceIndexString", EquipManager.aliceIndex);
		birdNum =  PlayerPrefs.GetInt ("BirdIndexString", EquipManager.birdIndex);
		fishNum =  PlayerPrefs.GetInt ("FishIndexString", EquipManager.fishIndex);
		animalNum =  PlayerPrefs.GetInt ("AnimalIndexString", EquipManager.animalIndex);

		// Each call activates one item per group and re-records its index in EquipManager.
		setStartingAlice ();
		setStartingBird ();
		setStartingFish ();
		setStartingAnimal ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
