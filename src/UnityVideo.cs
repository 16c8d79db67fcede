/*
 * Wraps a Unity Ads rewarded video. Init initializes the SDK, ShowRewardVideo checks readiness,
 * stores the caller's callbacks and starts the ad, and HandleShowResult receives the outcome. Each
 * result logs an analytics event, pays the reward on a finished view and then runs the end
 * callback. Callbacks are kept in fields between the show and its result, so a result is matched
 * to the most recent show. IsRewardVideoAvailable stays false until Init has run.
 */
using UnityEngine.Advertisements;
using LorvaTor;

public class UnityVideo
{
    #region Fields
    private System.Action<string> m_RewardVideoSuccess = null;
    private System.Action m_RewardVideoEnd = null;

    private string m_PlaceIdAndroid;
    private string m_PlaceIdIOS;
    private string m_PlacementId;
    private string m_GameId;
    #endregion // Fields

    #region Public methods
    public UnityVideo()
    {

    }

    /// <summary>
    /// Call ones at session's start
    /// </summary>
    public void Init(string i_PlaceIDAndroid, string i_PlaceIDIos, string i_PlacementId = "rewardedVideo")
    {
        m_PlaceIdAndroid = i_PlaceIDAndroid;
        m_PlaceIdIOS = i_PlaceIDIos;
        m_PlacementId = i_PlacementId;

        // Init uses the Android id on every platform
        m_GameId = m_PlaceIdAndroid;
        UnityEngine.Debug.Log(string.Format("UnityAds Init with: {0}", m_GameId));
        Advertisement.Initialize(m_GameId);
    }

    /// <summary>
    /// When no video is ready, nothing is stored and none of the three callbacks run; the caller
    /// only gets a logged error.
    /// </summary>
    public void ShowRewardVideo(System.Action<string> i_RewardVideoSuccess, System.Action i_RewardVideoStart = null, System.Action i_RewardVideoEnd = null)
    {
        if (IsRewardVideoAvailable() == true) {
            // A second ShowRewardVideo before the result arrives replaces these callbacks.
            m_RewardVideoSuccess = i_RewardVideoSuccess;
            m_RewardVideoEnd = i_RewardVideoEnd;

            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;

            // The start callback runs before the ad is requested, in the editor as well.
            i_RewardVideoStart.InvokeSafe();

            // The editor shows no ad. It reports Finished at once, so the reward and end callbacks
            // run before ShowRewardVideo returns.
            if (UnityEngine.Application.isEditor == true) {
                HandleShowResult(ShowResult.Finished);
            }
            else {
                UnityEngine.Debug.LogError("UnityVideo-ShowRewardVideo(), Showing UnityAds Reward Video");
                Advertisement.Show(m_PlacementId, options);
            }

        }
        else {
            UnityEngine.Debug.LogError("UnityVideo-ShowRewardVideo(), RewardVideo is not available");
        }
    }

    /// <summary>
    /// Finished, Skipped and Failed each log their own analytics event, but only Finished counts a
    /// watched video and pays the reward with the source name UnityAds.
    /// </summary>
    private void HandleShowResult(ShowResult i_Result)
    {
        if (i_Result == ShowResult.Finished) {
            UnityEngine.Debug.LogError("UnityAds-HandleShowResult(), [Finished] Video rewarded event received");

            LorvaTor.Singleton<LorvaTor.Managers>.Instance.Global.Storage.StorageData.TotalVideosWatched++;
            LorvaTor.Singleton<LorvaTor.Managers>.Instance.Global.Analytics.LogEvent("Ads", "UnityAds", "VideoRewarded", 0);
            
            // Reward user
            m_RewardVideoSuccess.InvokeSafe("UnityAds");
            // Cleared so a later result with no new ShowRewardVideo cannot pay the reward again;
            // the end callback is not cleared.
            m_RewardVideoSuccess = null;
        }
        else if (i_Result == ShowResult.Skipped) {
            UnityEngine.Debug.LogError("UnityAds-HandleShowResult(), [Skip] Video closed event received");

            LorvaTor.Singleton<LorvaTor.Managers>.Instance.Global.Analytics.LogEvent("Ads", "UnityAds", "VideoClosed", 0);
        }
        else if (i_Result == ShowResult.Failed) {
            UnityEngine.Debug.LogError("UnityAds-HandleShowResult(), [Fail] Video Failed to load event received");

            LorvaTor.Singleton<LorvaTor.Managers>.Instance.Global.Analytics.LogEvent("Ads", "UnityAds", "VideoFailedToLoad", 0);
        }
        // Runs for every result after the branch above, so on a finished view it follows the
        // reward.
        m_RewardVideoEnd.InvokeSafe();
    }

    /// <summary>
    /// Check if there is a reward based video ad available to show.
    /// </summary>
    public bool IsRewardVideoAvailable()
    {
        // Before Init, isInitialized is false and the method returns false without calling
        // IsReady.
        return Advertisement.isInitialized == true && Advertisement.IsReady() == true;
    }
    #endregion // Public methods
}
