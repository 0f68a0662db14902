/*
 * Swaps the player's visible form among fifteen child objects: three Alice flying variants, three
 * running, and three each of bird, rabbit and fish. Start reads the four equipment indices from
 * the same PlayerPrefs keys the lobby uses, shows the flying Alice and picks the HP bar by bird
 * index. Each form method turns on the one object chosen by its index and turns off the other
 * fourteen. All of them except alicefly then spawn a one-second change effect at the player's
 * position. alicecrash only forwards to the scene's MotionManager.
 */
using UnityEngine;

public class Player : Singleton<Player>
{
    /// <summary>
    /// Variant indices, expected to be 1 to 3; alicefly and alicerun both read aliceNumber, while
    /// the other forms read their own index.
    /// </summary>
    public int aliceNumber;
    public int BirdNumber;
    public int FishNumber;
    public int AnimalNumber;


    /// <summary>
    /// Every form method writes all fifteen of these objects, so each must be assigned in the
    /// inspector.
    /// </summary>
    public GameObject fly;
    public GameObject fly2;
    public GameObject fly3;

    public GameObject run;
    public GameObject run2;
    public GameObject run3;

    public GameObject bird;
    public GameObject bird2;
    public GameObject bird3;

    /// <summary>
    /// The rabbit objects are chosen by AnimalNumber; there is no separate rabbit index.
    /// </summary>
    public GameObject rabbit;
    public GameObject rabbit2;
    public GameObject rabbit3;

    public GameObject fish;
    public GameObject fish2;
    public GameObject fish3;


    // alice metamorphosis
    public void alicefly() // flying
    {
        // Each branch sets all fifteen objects so only fly, fly2 or fly3 stays active; with
        // aliceNumber outside 1 to 3 nothing changes and, unlike the other forms, no effect
        // spawns.
        if (aliceNumber == 1)
        {
            fly.SetActive(true);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);

            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        
        if (aliceNumber == 2)
        {
            fly.SetActive(false);
            fly2.SetActive(true);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);
            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        
        if (aliceNumber == 3)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(true);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);

            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
    }

    /// <summary>
    /// Running shares aliceNumber with flying, so index 2 switches from fly2 to run2; the effect
    /// below spawns even when no branch matched.
    /// </summary>
    public void alicerun() // running
    {
        if (aliceNumber == 1)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(true);
            run2.SetActive(false);
            run3.SetActive(false);
            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        if (aliceNumber == 2)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(true);
            run3.SetActive(false);
            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        if (aliceNumber == 3)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(true);
            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }

        // Loads the Effect_Change prefab by name from a Resources folder and places it at the
        // player; the as GameObject cast gives null if the loaded asset is not a GameObject.
        GameObject effect = Instantiate(Resources.Load("Effect_Change"), transform.position, Quaternion.identity) as GameObject;
        // Unity destroys the effect one second after it is created.
        Destroy(effect, 1.0f);

    }

    /// <summary>
    /// Same pattern keyed by BirdNumber: BirdNumber 3 leaves only bird3 active and every Alice,
    /// rabbit and fish object hidden.
    /// </summary>
    public void alicebird() // flying
    {
        // Each branch also hides the running and flying Alice objects, so switching to a bird
        // fully replaces whatever form was showing.
        if (BirdNumber == 1)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);

            bird.SetActive(true);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        if (BirdNumber == 2)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);

            bird.SetActive(false);
            bird2.SetActive(true);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        if (BirdNumber == 3)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);

            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(true);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }

        GameObject effect = Instantiate(Resources.Load("Effect_Change"), transform.position, Quaternion.identity) as GameObject;
        Destroy(effect, 1.0f);
    }

    /// <summary>
    /// Keyed by AnimalNumber, the index the lobby shows through its animal objects; AnimalNumber 1
    /// leaves only rabbit active.
    /// </summary>
    public void alicerabbit() // running
    {
        if (AnimalNumber == 1)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);
            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(true);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        if (AnimalNumber == 2)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);
            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(true);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        if (AnimalNumber == 3)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);
            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(true);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }

        GameObject effect = Instantiate(Resources.Load("Effect_Change"), transform.position, Quaternion.identity) as GameObject;
        Destroy(effect, 1.0f);

    }

    /// <summary>
    /// Keyed by FishNumber; as with the other forms, an index outside 1 to 3 leaves the current
    /// form showing but still spawns the change effect.
    /// </summary>
    public void alicefish() // flying
    {
        if (FishNumber == 1)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);

            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(true);
            fish2.SetActive(false);
            fish3.SetActive(false);
        }
        if (FishNumber == 2)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);

            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(true);
            fish3.SetActive(false);
        }
        if (FishNumber == 3)
        {
            fly.SetActive(false);
            fly2.SetActive(false);
            fly3.SetActive(false);
            run.SetActive(false);
            run2.SetActive(false);
            run3.SetActive(false);


            bird.SetActive(false);
            bird2.SetActive(false);
            bird3.SetActive(false);
            rabbit.SetActive(false);
            rabbit2.SetActive(false);
            rabbit3.SetActive(false);
            fish.SetActive(false);
            fish2.SetActive(false);
            fish3.SetActive(true);
        }

        GameObject effect = Instantiate(Resources.Load("Effect_Change"), transform.position, Quaternion.identity) as GameObject;
        Destroy(effect, 1.0f);

    }

    /// <summary>
    /// No form objects change here; only the Animator state is switched.
    /// </summary>
    public void alicecrash()
    {
        // FindObjectOfType searches the scene on each call and takes the first active
        // MotionManager, which then plays its crash state.
        FindObjectOfType<MotionManager>().crashAlice();
    }

    /// <summary>
    /// The bar follows the bird variant, not the Alice one, and is set once from Start.
    /// </summary>
    public void setHPbar()
    {
        // BirdNumber 1, 2 and 3 map to activeBar6, activeBar7 and activeBar8 on the GM instance;
        // any other value sets no bar.
        if(BirdNumber == 1) { Singleton<GM>.GetInstance().activeBar6(); }
        if (BirdNumber == 2) { Singleton<GM>.GetInstance().activeBar7(); }
        if (BirdNumber == 3) { Singleton<GM>.GetInstance().activeBar8(); }

    }


    // Start is called before the first frame update
    void Start()
    {
        // The indices must be loaded first because alicefly and setHPbar read them; the
        // EquipManager statics serve as fallback when a key was never saved.
        aliceNumber = PlayerPrefs.GetInt("AliceIndexString", EquipManager.aliceIndex);
        BirdNumber = PlayerPrefs.GetInt("BirdIndexString", EquipManager.birdIndex);
        FishNumber = PlayerPrefs.GetInt("FishIndexString", EquipManager.fishIndex);
        AnimalNumber = PlayerPrefs.GetInt("AnimalIndexString", EquipManager.animalIndex);

        // The player starts in its flying Alice form, with every other form object hidden.
        alicefly();
        setHPbar();

    
    }

    // Update is called once per frame
    void Update()
    {



    }
}
