// Stand-in for NGUI's widgets: a label keeps its text and a progress bar its value within 0..1; a
// play-tween plays nothing. Nothing is drawn: that is the renderer's part.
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
    public void Play(bool forward)
    {
    }
}
