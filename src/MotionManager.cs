/*
 * Plays Alice's animation states on the Animator that Start takes from the same GameObject. Each
 * play method restarts its state at time 0, with layer -1 taking the first layer that has that
 * state name. Update copies the flystay flag, set by flystayOn and flystayOff, into the Animator
 * bool "flystay" every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MotionManager : MonoBehaviour
{
    public Animator anim;
    bool flystay;


    public void flyingAlice()
    {
        anim.Play("NewAlice_Flying", -1, 0.0f);
    }
    public void stayFlyingAlice()
    {
        anim.Play("NewAlice_FlyingStay", -1, 0.0f);
    }
    public void damageAlice()
    {
        anim.Play("NewAlice_Damage", -1, 0.0f);
    }
    public void crashAlice()
    {
        anim.Play("NewAlice_Crash", -1, 0.0f);
    }

    public void flystayOn()
    {
        flystay = true;
    }
    public void flystayOff()
    {
        flystay = false;
    }

    // Start is called before the first frame update

    void Start()
    {
        anim = GetComponent<Animator>();
        flystayOff();
    }

    // Update is called once per frame
    void Update()
    {
        anim.SetBool("flystay", flystay);        
    }
}
