// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt here: a
// video is ready while the host says the network is on, and showing it calls back Finished, or
// Skipped when a test sets skipAd.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        public static bool networkOn = true;
        public static bool skipAd;

        public static bool IsReady(string placementId)
        {
            return networkOn;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            options.resultCallback(skipAd ? ShowResult.Skipped : ShowResult.Finished);
        }
    }
}
