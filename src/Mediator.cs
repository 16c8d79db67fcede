/*
 * Mediator.Instance lazily creates one shared IMediator, which is the SDK-backed implementation.
 * MediatorProject is a separate implementation that mostly just writes each call to the Unity log.
 */
using UnityEngine;

public static class Mediator
{
    private static IMediator _Mediator = null;
    public static IMediator Instance
    {
        get 
        {
            // The instance is created on first access and reused afterwards, with no locking.
            if (_Mediator == null)
            {
                _Mediator = new MediatorSDK();
            }

            return _Mediator; 
        }
    }
}

public class MediatorProject : IMediator
{
    public void RestartLevel(int i_LevelIndex)
    {
        Debug.LogFormat("restart level {0}", i_LevelIndex);
    }

    public void ShowRewardVideo(System.Action<string> i_Callback)
    {
        if (i_Callback != null)
        {
            // The callback runs at once with "None", and no video is shown.
            i_Callback("None");
        }
    }

    public void LogSkipLevel(int i_LevelIndex)
    {
        Debug.LogFormat("MediatorProject.LogSkipLevel {0}", i_LevelIndex);
    }

    public void LogHelpLevel(int i_LevelIndex)
    {
        Debug.LogFormat("MediatorProject.LogHelpLevel {0}", i_LevelIndex);
    }

    public void LevelStart(int i_LevelIndex)
    {
        Debug.LogFormat("MediatorProject.LevelStart {0}", i_LevelIndex);
    }

    public void LevelFailed(int i_LevelIndex)
    {
        Debug.LogFormat("MediatorProject.LevelFailed {0}", i_LevelIndex);
    }

    public void LevelComplete(int i_LevelIndex)
    {
        Debug.LogFormat("MediatorProject.LevelComplete {0}", i_LevelIndex);
    }

    public void RateUs(bool i_IsRateUs)
    {
        Debug.LogFormat("MediatorProject.RateUs {0}", i_IsRateUs);
    }

    public void RateDown()
    {
        Debug.LogFormat("MediatorProject.Rate");
    }
}
