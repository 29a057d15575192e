// Plain stand-in for the ad service (UnityEngine.Advertisements): no ad is shown; once initialized
// an ad is ready and a rewarded one reports that it was watched to the end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId, bool testMode) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show() => Debug.Log("Ad: shown");

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Debug.Log("Ad: " + placementId);
            showOptions.resultCallback?.Invoke(initialized ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}
