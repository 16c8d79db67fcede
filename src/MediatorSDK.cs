/// <summary>
/// Implements IMediator by forwarding level start, failure and completion to the Managers
/// singleton's level tracker, each wrapped in a LevelData built from the index. Hint and skip
/// actions are logged as analytics events with the index as a string. RateUs opens the app store
/// page from GameSettings only for a positive answer and always logs the choice, while RateDown
/// only opens the page. ShowRewardVideo first checks the singleton, Global and Ads. If any is null,
/// it logs a TroubleShoot event recording which are present and returns without invoking the
/// callback.
/// </summary>
public class MediatorSDK : IMediator
{
    public void LevelComplete(int i_LevelIndex)
    {
        LorvaTor.Singleton<LorvaTor.Managers>
            .Instance.Global.Level.OnLevel_Complete(new LevelData(i_LevelIndex));
    }

    public void LevelFailed(int i_LevelIndex)
    {
        LorvaTor.Singleton<LorvaTor.Managers>
            .Instance.Global.Level.OnLevel_Fail(new LevelData(i_LevelIndex));
    }

    public void LevelStart(int i_LevelIndex)
    {
        LorvaTor.Singleton<LorvaTor.Managers>
            .Instance.Global.Level.OnLevel_Start(new LevelData(i_LevelIndex));
    }

    public void LogHelpLevel(int i_LevelIndex)
    {
            LorvaTor.Singleton<LorvaTor.Managers>.Instance
            .Global.Analytics.LogEvent("HintLevel", i_LevelIndex.ToString(), "None", 0);
    }

    public void LogSkipLevel(int i_LevelIndex)
    {
        LorvaTor.Singleton<LorvaTor.Managers>.Instance
            .Global.Analytics.LogEvent("SkipLevel", i_LevelIndex.ToString(), "None", 0);
    }

    public void RateDown()
    {
        GameSettings.Instance.About.OpenAppStoreURL();
    }

    public void RateUs(bool i_IsRateUs)
    {
        if (i_IsRateUs)
        {
            GameSettings.Instance.About.OpenAppStoreURL();
        }

        LorvaTor.Singleton<LorvaTor.Managers>.Instance.Global.Analytics.LogRateUsEvent(i_IsRateUs);
    }

    public void RestartLevel(int i_LevelIndex)
    {
        UnityEngine.Debug.LogFormat("restart level {0}", i_LevelIndex);
    }

    public void ShowRewardVideo(System.Action<string> i_Callback)
    {
        if (LorvaTor.Singleton<LorvaTor.Managers>.Instance == null
            || LorvaTor.Singleton<LorvaTor.Managers>.Instance.Global == null
            || LorvaTor.Singleton<LorvaTor.Managers>.Instance.Global.Ads == null)
        {
            LorvaTor.Singleton<LorvaTor.Managers>.Instance?.Global?.Analytics?.
                LogEvent("TroubleShoot",
                string.Format("ManagersInstance: {0} Global: {1} Global: {2}",
                LorvaTor.Singleton<LorvaTor.Managers>.Instance != null,
                LorvaTor.Singleton<LorvaTor.Managers>.Instance?.Global != null,
                LorvaTor.Singleton<LorvaTor.Managers>.Instance?.Global?.Ads != null), "None", 0);
            return;
        }

        LorvaTor.Singleton<LorvaTor.Managers>.Instance.Global.Ads.ShowRewardVideo(i_Callback, null, null);
    }
}
