/// <summary>
/// What the game reports to, and asks of, the services around it (analytics, ads, the store).
/// </summary>
public interface IMediator
{
    void RestartLevel(int i_LevelIndex);
    void ShowRewardVideo(System.Action<string> i_Callback);
    void LogSkipLevel(int i_LevelIndex);
    void LogHelpLevel(int i_LevelIndex);
    void LevelStart(int i_LevelIndex);
    void LevelFailed(int i_LevelIndex);
    void LevelComplete(int i_LevelIndex);
    void RateUs(bool i_IsRateUs);
    void RateDown();
}
