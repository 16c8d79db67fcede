/*
 * Holds the store link and the ad placement ids, read through Instance and cached after the first
 * successful Resources.Load.
 */
using UnityEngine;

/// <summary>
/// The game's outside addresses and ids, from the Resources asset named GameSettings.
/// </summary>
public class GameSettings : ScriptableObject
{
    [System.Serializable]
    public class AboutData
    {
        public string AppStoreURL;

        public void OpenAppStoreURL()
        {
            // Opens whatever AppStoreURL holds on this asset.
            Application.OpenURL(AppStoreURL);
        }
    }

    [System.Serializable]
    public class UnityAdsData
    {
        public string PlaceIdAndroid;
        public string PlaceIdIOS;
    }

    public AboutData About;
    public UnityAdsData UnityAds;

    private static GameSettings s_Instance;

    public static GameSettings Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = Resources.Load<GameSettings>("GameSettings");
            }

            return s_Instance;
        }
    }
}
