/*
 * Runs a coin shop screen with four item categories, each holding a free starting item and two
 * paid tiers. Start loads the coin total and per-item purchase codes from PlayerPrefs, covers the
 * items the player cannot afford, marks bought items and then asks for the animal category. A
 * category button shows its popup and base and selects tier 01. A tier button shows a preview and
 * sets itemPrice and ItemCode. Confirming the buy popup calls checkItemCode, which subtracts the
 * price, stores the purchase and resets the category to tier 01.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class ShopSC : Singleton<ShopSC>
{
	/// <summary>
	/// Local copy of the coin total. chechRemainCoin reloads it from the "TotalCoinString" key, and
	/// Update copies it into myMoneyText every frame.
	/// </summary>
	public int myMoney;
	public UILabel myMoneyText;
	
	/// <summary>
	/// Set by chechRemainCoin to the value of the last price threshold the coin total reaches, in
	/// that method's check order.
	/// </summary>
	public int shopScore;
	/// <summary>
	/// Price and code of the current selection, set by the activeXNN methods. The code's hundreds
	/// digit is the category (1 Alice, 2 Bird, 3 Fish, 4 Animal) and its last digit is the tier, so
	/// 303 is fish tier 03 at 6000.
	/// </summary>
	public int itemPrice;
	public UILabel itemPriceText;
	public int ItemCode;

	/// <summary>
	/// Purchase state of each paid item, where 1 means bought. These are static, so a value
	/// outlives a reload of this scene, and Start uses it as the default when the PlayerPrefs key
	/// is absent.
	/// </summary>
	public static int alice02SellCode;
	public static int alice03SellCode;
	public static int bird02SellCode;
	public static int bird03SellCode;
	public static int fish02SellCode;
	public static int fish03SellCode;
	public static int animal02SellCode;
	public static int animal03SellCode;	

	/// <summary>
	/// In-memory bought flags, set from the codes by checkSellCode or directly by checkItemCode.
	/// </summary>
	public bool isAlice02Sold;
	public bool isAlice03Sold;
	public bool isBird02Sold;
	public bool isBird03Sold;
	public bool isFish02Sold;
	public bool isFish03Sold;
	public bool isAnimal02Sold;
	public bool isAnimal03Sold;
	
	/// <summary>
	/// At most one of these is true. The activeXPopup methods keep them matched to the visible
	/// popup, and the clickXButton methods use them to ignore a press on the category already open.
	/// </summary>
	public bool isAlicePopupOn;
	public bool isBirdPopupOn;
	public bool isFishPopupOn;
	public bool isAnimalPopupOn;
	
	/// <summary>
	/// Category base objects; each setStartingX method shows exactly one of them.
	/// </summary>
	public GameObject aliceBase;
	public GameObject birdBase;
	public GameObject fishBase;
	public GameObject animalBase;

	
	/// <summary>
	/// Previews for a category's three tiers; selecting a tier shows its preview and hides the
	/// other two.
	/// </summary>
	public GameObject shopAlice01;
	public GameObject shopAlice02;
	public GameObject shopAlice03;


	public GameObject infoAlice02;
	public GameObject infoAlice03;	

	/// <summary>
	/// chechRemainCoin shows a ButtonCover while the coin total is below that item's price. A
	/// SoldCover is shown once the item is bought.
	/// </summary>
	public GameObject alice02ButtonCover;
	public GameObject alice02SoldCover;
	public GameObject alice03ButtonCover;
	public GameObject alice03SoldCover;


	public GameObject shopBird01;
	public GameObject shopBird02;
	public GameObject shopBird03;

	public GameObject infoBird02;
	public GameObject infoBird03;

	public GameObject bird02ButtonCover;
	public GameObject bird02SoldCover;
	public GameObject bird03ButtonCover;
	public GameObject bird03SoldCover;


	public GameObject shopFish01;
	public GameObject shopFish02;
	public GameObject shopFish03;

	public GameObject infoFish02;
	public GameObject infoFish03;

	public GameObject fish02ButtonCover;
	public GameObject fish02SoldCover;
	public GameObject fish03ButtonCover;
	public GameObject fish03SoldCover;


	public GameObject shopAnimal01;
	public GameObject shopAnimal02;
	public GameObject shopAnimal03;
	
	public GameObject infoAnimal02;
	public GameObject infoAnimal03;

	public GameObject animal02ButtonCover;
	public GameObject animal02SoldCover;
	public GameObject animal03ButtonCover;
	public GameObject animal03SoldCover;




	/// <summary>
	/// The ButtonMark objects show which category is open, and the 02/03 marks show which paid tier
	/// is selected inside it.
	/// </summary>
	public GameObject aliceButtonMark;
	public GameObject alice02Mark;
	public GameObject alice03Mark;

	public GameObject BirdButtonMark;
	public GameObject bird02Mark;
	public GameObject bird03Mark;

	public GameObject fishButtonMark;
	public GameObject fish02Mark;
	public GameObject fish03Mark;

	public GameObject animalButtonMark;
	public GameObject animal02Mark;
	public GameObject animal03Mark;
	

	public GameObject alicePopup;
	public GameObject birdPopup;
	public GameObject fishPopup;
	public GameObject animalPopup;
	
	public GameObject buyPopup;
	
	void Start()
	{
		// The coin total comes from PlayerPrefs and falls back to CoinManager.TC when the key was
		// never written.
		myMoney = PlayerPrefs.GetInt("TotalCoinString", CoinManager.TC);
		chechRemainCoin();		

		// Each code falls back to its current static value, so after deleteData the in-memory code
		// is kept for the rest of the run.
		alice02SellCode = PlayerPrefs.GetInt("Alice02CodeString", alice02SellCode);
		alice03SellCode = PlayerPrefs.GetInt("Alice03CodeString", alice03SellCode);
		bird02SellCode = PlayerPrefs.GetInt("Bird02CodeString", bird02SellCode);
		bird03SellCode = PlayerPrefs.GetInt("Bird03CodeString", bird03SellCode);
		fish02SellCode = PlayerPrefs.GetInt("Fish02CodeString", fish02SellCode);
		fish03SellCode = PlayerPrefs.GetInt("Fish03CodeString", fish03SellCode);
		animal02SellCode = PlayerPrefs.GetInt("Animal02CodeString", animal02SellCode);
		animal03SellCode = PlayerPrefs.GetInt("Animal03CodeString", animal03SellCode);
		
		// Must follow the loads above, because checkSellCode reads these statics to decide which
		// sold covers to show.
		checkSellCode();
	}
	

	void Update()
	{  
		// Concatenating with string.Empty turns the int into text.
		myMoneyText.text = string.Empty + myMoney;	

		// The Android back button is reported as Escape, so pressing it returns to the lobby.
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey(KeyCode.Escape))
			{
				golobby ();
			}
		}	
	
	}
	
	#region Popup

	/// <summary>
	/// Opens the category only if it is not already open, so a repeated press does not reset the
	/// selection to tier 01.
	/// </summary>
	public void clickAliceButton()
	{
		if (!isAlicePopupOn) {

			activeAlicePopup ();
			setStartingAlice ();
		}
	}
	
	public void clickBirdButton()
	{        
		if (!isBirdPopupOn) {
			
			activeBirdPopup ();
			setStartingBird ();
		}
	}
	

	public void clickFishButton()
	{        
		if (!isFishPopupOn) {
			
			activeFishPopup ();
			setStartingFish ();
		}
	}
	

	public void clickAnimalButton()
	{
		if (!isAnimalPopupOn) {
			
			activeAnimalPopup ();
			setStartingAnimal ();
		}
	}
	
	#endregion
	
	#region Active popup
	
	/// <summary>
	/// Shows this category's popup and button mark, hides the other three, and keeps the isXPopupOn
	/// flags matched to what is visible.
	/// </summary>
	public void activeAlicePopup()
	{
		alicePopup.SetActive(true);
		birdPopup.SetActive(false);
		fishPopup.SetActive(false);
		animalPopup.SetActive(false);

		isAlicePopupOn = true;
		isBirdPopupOn = false;
		isFishPopupOn = false;
		isAnimalPopupOn = false;

		aliceButtonMark.SetActive(true);
		BirdButtonMark.SetActive(false);
		fishButtonMark.SetActive(false);
		animalButtonMark.SetActive(false);

	}
	
	public void activeBirdPopup()
	{
		birdPopup.SetActive(true);
		alicePopup.SetActive(false);
		fishPopup.SetActive(false);
		animalPopup.SetActive(false);

		isAlicePopupOn = false;
		isBirdPopupOn = true;
		isFishPopupOn = false;
		isAnimalPopupOn = false;
		aliceButtonMark.SetActive(false);
		BirdButtonMark.SetActive(true);
		fishButtonMark.SetActive(false);
		animalButtonMark.SetActive(false);
	}

	public void activeFishPopup()
	{
		fishPopup.SetActive(true);
		birdPopup.SetActive(false);
		alicePopup.SetActive(false);
		animalPopup.SetActive(false);
		
		isAlicePopupOn = false;
		isBirdPopupOn = false;
		isFishPopupOn = true;
		isAnimalPopupOn = false;
		aliceButtonMark.SetActive(false);
		BirdButtonMark.SetActive(false);
		fishButtonMark.SetActive(true);
		animalButtonMark.SetActive(false);
	}
	
	public void activeAnimalPopup()
	{
		animalPopup.SetActive(true);
		birdPopup.SetActive(false);
		fishPopup.SetActive(false);
		alicePopup.SetActive(false);

		isAlicePopupOn = false;
		isBirdPopupOn = false;
		isFishPopupOn = false;
		isAnimalPopupOn = true;
		aliceButtonMark.SetActive(false);
		BirdButtonMark.SetActive(false);
		fishButtonMark.SetActive(false);
		animalButtonMark.SetActive(true);
	}
	
	/// <summary>
	/// Hides every popup and clears all four flags, but leaves the button marks as they were.
	/// </summary>
	public void allPopupOff()
	{
		alicePopup.SetActive(false);
		birdPopup.SetActive(false);
		fishPopup.SetActive(false);
		animalPopup.SetActive(false);
		
		isAlicePopupOn = false;
		isBirdPopupOn = false;
		isFishPopupOn = false;
		isAnimalPopupOn = false;
	}

	#endregion
	#region shop change

	/// <summary>
	/// Selecting a tier shows its preview and only its own info panel out of all eight, moves the
	/// category's tier mark, and sets itemPrice and ItemCode. Tier 01 costs 0 and shows no info
	/// panel or mark.
	/// </summary>
	public void activeAlice01()
	{
		shopAlice01.SetActive(true);
		shopAlice02.SetActive(false);
		shopAlice03.SetActive(false);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		alice02Mark.SetActive(false);
		alice03Mark.SetActive(false);

		itemPrice = 0;
		ItemCode = 101;

	}
	
	public void activeAlice02()
	{
		shopAlice01.SetActive(false);
		shopAlice02.SetActive(true);
		shopAlice03.SetActive(false);
		
		infoAlice02.SetActive(true);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		alice02Mark.SetActive(true);
		alice03Mark.SetActive(false);

		// The Alice tiers cost 10000 and 20000, the same amounts chechRemainCoin compares against
		// for alice02ButtonCover and alice03ButtonCover.
		itemPrice = 10000;
		ItemCode = 102;
	}
	
	public void activeAlice03()
	{
		shopAlice01.SetActive(false);
		shopAlice02.SetActive(false);
		shopAlice03.SetActive(true);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(true);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		alice03Mark.SetActive(true);
		alice02Mark.SetActive(false);

		itemPrice = 20000;
		ItemCode = 103;
	}
	
	
	public void activeBird01()
	{
		shopBird01.SetActive(true);
		shopBird02.SetActive(false);
		shopBird03.SetActive(false);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		bird02Mark.SetActive(false);
		bird03Mark.SetActive(false);

		itemPrice = 0;
		ItemCode = 201;

	}
	
	public void activeBird02()
	{
		shopBird01.SetActive(false);
		shopBird02.SetActive(true);
		shopBird03.SetActive(false);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(true);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		bird02Mark.SetActive(true);
		bird03Mark.SetActive(false);

		itemPrice = 1500;
		ItemCode = 202;

	}
	
	public void activeBird03()
	{
		shopBird01.SetActive(false);
		shopBird02.SetActive(false);
		shopBird03.SetActive(true);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(true);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		bird02Mark.SetActive(false);
		bird03Mark.SetActive(true);

		itemPrice = 3000;
		ItemCode = 203;
	}
	
	public void activeFish01()
	{
		shopFish01.SetActive(true);
		shopFish02.SetActive(false);
		shopFish03.SetActive(false);
		// Fish tier 01 also hides the animal tier 02 and 03 previews.
		shopAnimal02.SetActive(false);
		shopAnimal03.SetActive(false);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		fish02Mark.SetActive(false);
		fish03Mark.SetActive(false);

		itemPrice = 0;
		ItemCode = 301;

	}
	
	public void activeFish02()
	{
		shopFish01.SetActive(false);
		shopFish02.SetActive(true);
		shopFish03.SetActive(false);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(true);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		fish02Mark.SetActive(true);
		fish03Mark.SetActive(false);

		itemPrice = 2000;
		ItemCode = 302;
	}
	
	public void activeFish03()
	{
		shopFish01.SetActive(false);
		shopFish02.SetActive(false);
		shopFish03.SetActive(true);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(true);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		fish02Mark.SetActive(false);
		fish03Mark.SetActive(true);

		itemPrice = 6000;
		ItemCode = 303;
	}
	

	public void activeAnimal01()
	{
		shopAnimal01.SetActive(true);
		shopAnimal02.SetActive(false);
		shopAnimal03.SetActive(false);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(false);
		
		animal02Mark.SetActive(false);
		animal03Mark.SetActive(false);

		itemPrice = 0;
		ItemCode = 401;

	}
	
	public void activeAnimal02()
	{
		shopAnimal01.SetActive(false);
		shopAnimal02.SetActive(true);
		shopAnimal03.SetActive(false);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(true);
		infoAnimal03.SetActive(false);
		
		animal02Mark.SetActive(true);
		animal03Mark.SetActive(false);

		itemPrice = 1000;
		ItemCode = 402;

	}
	
	public void activeAnimal03()
	{
		shopAnimal01.SetActive(false);
		shopAnimal02.SetActive(false);
		shopAnimal03.SetActive(true);
		
		infoAlice02.SetActive(false);
		infoAlice03.SetActive(false);
		infoBird02.SetActive(false);
		infoBird03.SetActive(false);
		infoFish02.SetActive(false);
		infoFish03.SetActive(false);
		infoAnimal02.SetActive(false);
		infoAnimal03.SetActive(true);
		
		animal02Mark.SetActive(false);
		animal03Mark.SetActive(true);

		itemPrice = 2000;
		ItemCode = 403;
	}

	/// <summary>
	/// Shows one category base and selects its free tier. Both a category press and a completed
	/// purchase end here, which leaves itemPrice at 0 and ItemCode at the category's x01 value.
	/// </summary>
	public void setStartingAlice()
	{
		aliceBase.SetActive(true);
		birdBase.SetActive(false);
		fishBase.SetActive(false);
		animalBase.SetActive(false);

		activeAlice01 ();
	}

	public void setStartingBird()
	{
		aliceBase.SetActive(false);
		birdBase.SetActive(true);
		fishBase.SetActive(false);
		animalBase.SetActive(false);
		
		activeBird01 ();
	}

	public void setStartingFish()
	{
		aliceBase.SetActive(false);
		birdBase.SetActive(false);
		fishBase.SetActive(true);
		animalBase.SetActive(false);
		
		activeFish01 ();
	}

	public void setStartingAnimal()
	{
		aliceBase.SetActive(false);
		birdBase.SetActive(false);
		fishBase.SetActive(false);
		animalBase.SetActive(true);
		
		activeAnimal01 ();
	}

	#endregion



	#region Shop function

	public void buttonSound()
	{
		SoundManager.GetInstance().MaketingSound();		
	}

	/// <summary>
	/// SceneManager.LoadScene finishes loading on the next frame, so the two save calls after it
	/// still run in this scene.
	/// </summary>
	public void golobby()
	{
		SceneManager.LoadScene("Alice_Lobby");
		EquipManager.GetInstance ().saveIndex();
		KeyTime.GetInstance ().SaveRemainKey();
	}

	public void openBuyPopup ()
	{
		buyPopup.SetActive(true);
		
		// Shows the price as a deduction; for example, itemPrice 1500 gives "-1500".
		itemPriceText.text = "-" + itemPrice;
	}
	
	public void closeBuyPopup ()
	{
		buyPopup.SetActive(false);
	}

	/// <summary>
	/// Each buyX method shows the sold cover, writes the item's code to PlayerPrefs, saves coins
	/// and the equip index, refreshes the affordability covers and reselects tier 01. It depends on
	/// checkItemCode having already set the static code to 1 and updated CoinManager.TC.
	/// </summary>
	public void buyAlice02 ()
	{
		alice02SoldCover.SetActive(true);
		PlayerPrefs.SetInt ("Alice02CodeString", alice02SellCode);
		Singleton<CoinManager>.GetInstance().SaveTotalCoin ();		
		EquipManager.GetInstance ().saveIndex();
		// chechRemainCoin reloads myMoney from PlayerPrefs, so it is called after SaveTotalCoin.
		chechRemainCoin ();
		setStartingAlice ();
	}

	public void buyAlice03 ()
	{
		alice03SoldCover.SetActive(true);
		PlayerPrefs.SetInt ("Alice03CodeString", alice03SellCode);
		Singleton<CoinManager>.GetInstance().SaveTotalCoin ();
		EquipManager.GetInstance ().saveIndex();
		chechRemainCoin ();
		setStartingAlice ();
	}

	public void buyBird02 ()
	{
		bird02SoldCover.SetActive(true);
		PlayerPrefs.SetInt ("Bird02CodeString", bird02SellCode);
		Singleton<CoinManager>.GetInstance().SaveTotalCoin ();
		EquipManager.GetInstance ().saveIndex();
		chechRemainCoin ();
		setStartingBird ();
	}

	public void buyBird03 ()
	{
		bird03SoldCover.SetActive(true);
		PlayerPrefs.SetInt ("Bird03CodeString", bird03SellCode);
		Singleton<CoinManager>.GetInstance().SaveTotalCoin ();
		EquipManager.GetInstance ().saveIndex();
		chechRemainCoin ();
		setStartingBird ();
	}

	public void buyFish02 ()
	{
		fish02SoldCover.SetActive(true);
		PlayerPrefs.SetInt ("Fish02CodeString", fish02SellCode);
		Singleton<CoinManager>.GetInstance().SaveTotalCoin ();
		EquipManager.GetInstance ().saveIndex();
		chechRemainCoin ();
		setStartingFish ();
	}

	public void buyFish03 ()
	{
		fish03SoldCover.SetActive(true);
		PlayerPrefs.SetInt ("Fish03CodeString", fish03SellCode);
		Singleton<CoinManager>.GetInstance().SaveTotalCoin ();
		EquipManager.GetInstance ().saveIndex();
		chechRemainCoin ();
		setStartingFish ();
	}

	public void buyAnimal02 ()
	{
		animal02SoldCover.SetActive(true);
		PlayerPrefs.SetInt ("Animal02CodeString", animal02SellCode);
		Singleton<CoinManager>.GetInstance().SaveTotalCoin ();
		EquipManager.GetInstance ().saveIndex();
		chechRemainCoin ();
		setStartingAnimal ();
	}

	public void buyAnimal03 ()
	{
		animal03SoldCover.SetActive(true);
		PlayerPrefs.SetInt ("Animal03CodeString", animal03SellCode);
		Singleton<CoinManager>.GetInstance().SaveTotalCoin ();
		EquipManager.GetInstance ().saveIndex();
		chechRemainCoin ();
		setStartingAnimal ();
	}

	/// <summary>
	/// Handles the buy popup's confirm: it plays a purchase effect, closes the popup, then applies
	/// the purchase that ItemCode names.
	/// </summary>
	public void checkItemCode () {
		
		// Loads the "Effect_Buy" prefab from Resources, spawns it at the shop's position and
		// destroys it after one second.
		GameObject shopEffect = Instantiate (Resources.Load ("Effect_Buy"), transform.position, Quaternion.identity) as GameObject;
		Destroy (shopEffect, 1f);
		
		closeBuyPopup ();
		
		// The branches are separate ifs, but a match calls buyX, which resets ItemCode to the
		// category's x01 code. No branch tests an x01 code, so at most one purchase applies per
		// call. Codes 101, 201, 301 and 401 match nothing, so confirming a starting item only
		// plays the effect and closes the popup.
		if (ItemCode == 102) {
			isAlice02Sold = true;
			alice02SellCode = 1;
			// Example: with 12000 coins and itemPrice 10000, myMoney becomes 2000, and that value
			// is copied into CoinManager.TC before buyAlice02 calls SaveTotalCoin.
			myMoney = myMoney - itemPrice;
			CoinManager.TC = myMoney;
			buyAlice02 ();
			EquipManager.GetInstance ().setAlice02 ();
		}
		
		if (ItemCode == 103) {
			isAlice03Sold = true;
			alice03SellCode = 1;
			myMoney = myMoney - itemPrice;
			CoinManager.TC = myMoney;
			buyAlice03 ();
			EquipManager.GetInstance ().setAlice03 ();
		}
		
		if (ItemCode == 202) {
			isBird02Sold = true;
			bird02SellCode = 1;
			myMoney = myMoney - itemPrice;
			CoinManager.TC = myMoney;
			buyBird02 ();
			EquipManager.GetInstance ().setBird02 ();
		}
		
		if (ItemCode == 203) {
			isBird03Sold = true;
			bird03SellCode = 1;
			myMoney = myMoney - itemPrice;
			CoinManager.TC = myMoney;
			buyBird03 ();
			EquipManager.GetInstance ().setBird03 ();
		}
		
		if (ItemCode == 302) {
			isFish02Sold = true;
			fish02SellCode = 1;
			myMoney = myMoney - itemPrice;
			CoinManager.TC = myMoney;
			buyFish02 ();
			EquipManager.GetInstance ().setFish02 ();
		}
		
		if (ItemCode == 303) {
			isFish03Sold = true;
			fish03SellCode = 1;
			myMoney = myMoney - itemPrice;
			CoinManager.TC = myMoney;
			buyFish03 ();
			EquipManager.GetInstance ().setFish03 ();
		}
		
		if (ItemCode == 402) {
			isAnimal02Sold = true;
			animal02SellCode = 1;
			myMoney = myMoney - itemPrice;
			CoinManager.TC = myMoney;
			buyAnimal02 ();
			EquipManager.GetInstance ().setAnimal02 ();
		}
		
		if (ItemCode == 403) {
			isAnimal03Sold = true;
			animal03SellCode = 1;
			myMoney = myMoney - itemPrice;
			CoinManager.TC = myMoney;
			buyAnimal03 ();
			EquipManager.GetInstance ().setAnimal03 ();
		}
	}

	/// <summary>
	/// Turns stored codes into sold flags and sold covers. It only switches covers on and never
	/// off, so an item that was not bought keeps the cover state set in the scene. It then opens
	/// the animal category.
	/// </summary>
	public void checkSellCode () {
		
		if (alice02SellCode == 1) {
			isAlice02Sold = true;
			alice02SoldCover.SetActive(true);
		}
		if (alice03SellCode == 1) {
			isAlice03Sold = true;
			alice03SoldCover.SetActive(true);
		}
		if (bird02SellCode == 1) {
			isBird02Sold = true;
			bird02SoldCover.SetActive(true);
		}
		if (bird03SellCode == 1) {
			isBird03Sold = true;
			bird03SoldCover.SetActive(true);
		}
		if (fish02SellCode == 1) {
			isFish02Sold = true;
			fish02SoldCover.SetActive(true);
		}
		if (fish03SellCode == 1) {
			isFish03Sold = true;
			fish03SoldCover.SetActive(true);
		}
		if (animal02SellCode == 1) {
			isAnimal02Sold = true;
			animal02SoldCover.SetActive(true);
		}
		if (animal03SellCode == 1) {
			isAnimal03Sold = true;
			animal03SoldCover.SetActive(true);
		}

		// Does nothing if isAnimalPopupOn is already true.
		clickAnimalButton();
	}


	/// <summary>
	/// Reloads the coin total, then shows or hides each paid item's ButtonCover by comparing the
	/// total with that item's price.
	/// </summary>
	public void chechRemainCoin () {
	
		myMoney = PlayerPrefs.GetInt("TotalCoinString", CoinManager.TC);
		
		// Each else branch is the exact complement of its if, so every cover is set on each call.
		// shopScore is overwritten by each passing check and ends at the last one reached in this
		// order. With 5000 coins the 1500, 2000, 1000, 3000 and second 2000 checks pass and 10000,
		// 6000 and 20000 fail, leaving 150. Below 1000 coins no check passes, and shopScore keeps
		// its previous value.
		if (myMoney >= 1500) {
			shopScore = 10;
			bird02ButtonCover.SetActive (false);
		} else if (myMoney < 1500) {
			bird02ButtonCover.SetActive (true);
		}

		if (myMoney >= 2000) {
			shopScore = 20;
			fish02ButtonCover.SetActive (false);
		} else if (myMoney < 2000) {
			fish02ButtonCover.SetActive (true);
		}

		if (myMoney >= 1000) {
			shopScore = 30;
			animal02ButtonCover.SetActive (false);
		} else if (myMoney < 1000) {
			animal02ButtonCover.SetActive (true);
		}

		if (myMoney >= 10000) {
			shopScore = 50;
			alice02ButtonCover.SetActive (false);
		} else if (myMoney < 10000) {
			alice02ButtonCover.SetActive (true);
		}

		if (myMoney >= 3000) {
			shopScore = 70;
			bird03ButtonCover.SetActive (false);
		} else if (myMoney < 3000) {
			bird03ButtonCover.SetActive (true);
		}

		if (myMoney >= 6000) {
			shopScore = 100;
			fish03ButtonCover.SetActive (false);
		} else if (myMoney < 6000) {
			fish03ButtonCover.SetActive (true);
		}

		if (myMoney >= 2000) {
			shopScore = 150;
			animal03ButtonCover.SetActive (false);
		} else if (myMoney < 2000) {
			animal03ButtonCover.SetActive (true);
		}

		if (myMoney >= 20000) {
			shopScore = 200;
			alice03ButtonCover.SetActive (false);
		} else if (myMoney < 20000) {
			alice03ButtonCover.SetActive (true);
		}
	}
	
	/// <summary>
	/// Clears every PlayerPrefs key, including the coin total and purchase codes. The static codes
	/// and sold flags in memory are left as they are.
	/// </summary>
	public void deleteData () {
		PlayerPrefs.DeleteAll ();
	}
	#endregion
    
    
}
