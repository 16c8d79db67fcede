// Stand-in for UnityEngine.Advertisements (Unity Ads): no ad is shown; every Show reports Finished.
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
        public static bool isInitialized { get; internal set; }

        public static void Initialize(string i_GameId)
        {
            // Set at once here; Unity Ads finishes initializing asynchronously, some time after
            // this call.
            isInitialized = true;
        }

        public static bool IsReady()
        {
            return isInitialized;
        }

        public static void Show(string i_PlacementId, ShowOptions i_Options)
        {
            i_Options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
