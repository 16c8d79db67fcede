/*
 * Builds, in Awake, the one GlobalManagers bundle that attachers reach through
 * Singleton<Managers>.Instance.Global: storage, analytics, the ad wrapper given the Android and
 * iOS IDs from GameSettings, and a GameManagerBase added to this same object.
 */
using UnityEngine;

namespace LorvaTor
{
    /// <summary>
    /// The library's managers, made once when first asked for.
    /// </summary>
    public class Managers : Singleton<Managers>
    {
        public class GlobalManagers
        {
            public GameManagerBase Level;
            public AnalyticsManager Analytics;
            public UnityVideo Ads;
            public StorageManager Storage;
        }

        /// <summary>
        /// Stays null until Awake has run.
        /// </summary>
        public GlobalManagers Global = null;

        private void Awake()
        {
            Global = new GlobalManagers();
            Global.Storage = new StorageManager();
            Global.Analytics = new AnalyticsManager();

            Global.Ads = new UnityVideo();
            Global.Ads.Init(GameSettings.Instance.UnityAds.PlaceIdAndroid, GameSettings.Instance.UnityAds.PlaceIdIOS);

            Global.Level = gameObject.AddComponent<GameManagerBase>();
        }
    }
}
