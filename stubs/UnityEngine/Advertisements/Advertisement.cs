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
        private static bool s_IsInitialized;

        public static bool isInitialized { get { return s_IsInitialized; } }

        public static void Initialize(string i_GameId)
        {
            s_IsInitialized = true;
        }

        // Ready once initialized.
        public static bool IsReady()
        {
            return s_IsInitialized;
        }

        public static void Show(string i_PlacementId, ShowOptions i_Options)
        {
            i_Options?.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}
