/*
 * Shows the fade object, turns fake by -90 degrees about the world Y axis over two seconds with
 * DOTween, then loads the Alice_Play scene; Start begins this immediately.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;


public class SceneFade : Singleton<SceneFade>
{

    public GameObject fadeobj;
    public GameObject fake;

    public void startfade()
    {
        fadeobj.SetActive(true);
        fake.transform.DORotate(new Vector3(0f, -90f, 0f), 2f, RotateMode.WorldAxisAdd).OnComplete(gamestart);
    }

    public void gamestart()
    {
        SceneManager.LoadScene("Alice_Play");
    }

    // Use this for initialization
    void Start()
    {
        startfade();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
