/*
 * Switches between four suit shields. Each spawn method activates one shield, deactivates the
 * other three, shows all four buttons, tints the light pl with that suit's color and plays a
 * half-second selection effect at the shield's position. hideall hides every shield and button but
 * leaves the light color as it was. Start selects the spade shield, so play begins with it active.
 */
using UnityEngine;

public class ShieldSpawner : Singleton<ShieldSpawner>
{
    public Color blue;
    public Color red;
    public Color yellow;
    public Color green;
    public Light pl;

    public GameObject spadeShield;
    public GameObject diaShield;
    public GameObject heartShield;
    public GameObject cloverShield;

    public GameObject spadeButton;
    public GameObject diaButton;
    public GameObject heartButton;
    public GameObject cloverButton;

    public void spawnSpadeShield()
    {
        spadeShield.SetActive(true);
        diaShield.SetActive(false);
        heartShield.SetActive(false);
        cloverShield.SetActive(false);
        // Every spawn method reactivates all buttons because hideall turns them off, so any spawn
        // call after hideall restores the full selection.
        spadeButton.SetActive(true);
        diaButton.SetActive(true);
        heartButton.SetActive(true);
        cloverButton.SetActive(true);
        
        pl.color = blue;

        // The effect spawns at the shield's current world position, not at a fixed point, and
        // removes itself after 0.5 seconds.
        GameObject effect = (GameObject)Instantiate(Resources.Load("Effect_SelectSpade"), spadeShield.transform.position, Quaternion.identity);
        Destroy(effect, 0.5f);
    }

    public void spawnDiaShield()
    {
        diaShield.SetActive(true);
        spadeShield.SetActive(false);
        heartShield.SetActive(false);
        cloverShield.SetActive(false);
        spadeButton.SetActive(true);
        diaButton.SetActive(true);
        heartButton.SetActive(true);
        cloverButton.SetActive(true);

        pl.color = red;

        GameObject effect = (GameObject)Instantiate(Resources.Load("Effect_SelectDia"), diaShield.transform.position, Quaternion.identity);
        Destroy(effect, 0.5f);
    }

    public void spawnHeartShield()
    {
        heartShield.SetActive(true);
        diaShield.SetActive(false);
        spadeShield.SetActive(false);
        cloverShield.SetActive(false);
        spadeButton.SetActive(true);
        diaButton.SetActive(true);
        heartButton.SetActive(true);
        cloverButton.SetActive(true);

        pl.color = yellow;

        GameObject effect = (GameObject)Instantiate(Resources.Load("Effect_SelectHeart"), heartShield.transform.position, Quaternion.identity);
        Destroy(effect, 0.5f);
    }

    public void spawnCloverShield()
    {
        cloverShield.SetActive(true);
        diaShield.SetActive(false);
        heartShield.SetActive(false);
        spadeShield.SetActive(false);
        spadeButton.SetActive(true);
        diaButton.SetActive(true);
        heartButton.SetActive(true);
        cloverButton.SetActive(true);

        pl.color = green;

        GameObject effect = (GameObject)Instantiate(Resources.Load("Effect_SelectClover"), cloverShield.transform.position, Quaternion.identity);
        Destroy(effect, 0.5f);
    }
    
    public void hideall()
    {
        // After this call no shield is active, and inactive objects receive no trigger callbacks,
        // so scripts on the shields see no collisions until a spawn method runs again.
        spadeShield.SetActive(false);
        diaShield.SetActive(false);
        heartShield.SetActive(false);
        cloverShield.SetActive(false);
        spadeButton.SetActive(false);
        diaButton.SetActive(false);
        heartButton.SetActive(false);
        cloverButton.SetActive(false);
    }

    // Use this for initialization
    void Start()
    {
        // Runs once before the first frame, so exactly one shield, spade, is active from the
        // start.
        spawnSpadeShield();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
