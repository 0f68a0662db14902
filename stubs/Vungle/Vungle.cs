// Stand-in for the Vungle ad plug-in, an ad service that is not rebuilt here: an advert is
// available while the host says the network is on, and playing it raises started, then finished,
// with a completed view unless a test sets skipAd.
using System;

public class AdFinishedEventArgs
{
    public bool IsCompletedView { get; set; }
}

public static class Vungle
{
    public static bool networkOn = true;
    public static bool skipAd;

    public static event Action onAdStartedEvent;
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;

    public static void init(string androidAppId, string iosAppId, string windowsAppId)
    {
    }

    public static bool isAdvertAvailable()
    {
        return networkOn;
    }

    public static void playAd(bool incentivized, string user, int orientation)
    {
        if (onAdStartedEvent != null)
        {
            onAdStartedEvent();
        }
        if (onAdFinishedEvent != null)
        {
            onAdFinishedEvent(new AdFinishedEventArgs { IsCompletedView = !skipAd });
        }
    }

    internal static void Reset()
    {
        networkOn = true;
        skipAd = false;
        onAdStartedEvent = null;
        onAdFinishedEvent = null;
    }
}
