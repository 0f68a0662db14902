// Stand-in for NGUI's widgets: a label keeps its text, a progress bar its value within 0..1, and a
// play-tween counts how often it was played. Nothing is drawn: that is the renderer's part.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UIProgressBar : MonoBehaviour
{
    float current;

    public float value
    {
        get { return current; }
        set { current = Mathf.Clamp(value, 0f, 1f); }
    }
}

public class UIPlayTween : MonoBehaviour
{
    public int playCount;

    public void Play(bool forward)
    {
        playCount++;
    }
}
