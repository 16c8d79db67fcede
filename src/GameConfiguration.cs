/*
 * Groups the game's settings in one asset loaded lazily from Resources through Instance: line,
 * level unlocking, rate-us and shadow data, plus a fade time. The nested classes are serializable,
 * so their fields are stored with that asset. RateUsData also reads and writes the player's answer
 * in PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;

/// Настройки игры
[CreateAssetMenu(fileName = "GameConfiguration", menuName = "QuareVik/GameConfiguration", order = 1)]
public class GameConfiguration : ScriptableObject {

    public LineData LineData;
    public LevelsData LevelsData;
    public RateUsData RateUsData;
    public ShadowData ShadowData;
    public float FadeTime;

    private static GameConfiguration s_Instance;

    /// <summary>
    /// Loaded from the Resources asset named GameConfiguration on first use, as MKAudioManagerSetting is.
    /// </summary>
    public static GameConfiguration Instance {
        get {
            // The loaded asset is cached; if Resources.Load finds nothing, the field stays null
            // and each later access tries again.
            if (s_Instance == null) {
                s_Instance = Resources.Load<GameConfiguration>("GameConfiguration");
            }

            return s_Instance;
        }
    }
}

[System.Serializable]
public class LineData {

    [System.Serializable]
    public class HitVelocityData : MKRangeValue {
        public float GetVeloctiy() {
            // Returns the Value inherited from MKRangeValue.
            return this.Value;
        }
    }

    public GameObject LinePrefab;
    public float MinLength;
    public float Width;
    public HitVelocityData HitVelocity;
    public GameObject LineHitPrefab;
    public Line.HideType HideType;
    public float HideAnimationVelocity;
}

[System.Serializable]
public class LevelsData {

    [System.Serializable]
    public class LevelStarOpenData {
        public int LevelIndex;
        public int StarCount;
    }

    public List<LevelStarOpenData> LevelStarOpens;
    public int MaxLevelIndex;
}

[System.Serializable]
public class RateUsData {

    /// <summary>
    /// The stored answer is 0 until the player answers, 1 after yes and 2 after no.
    /// </summary>
    private const string k_RateUsAnswer = "RateUsData.Answer";

    public int GameStartCountToShow;

    /// <summary>
    /// Shown once the game has started often enough, until the player answers.
    /// </summary>
    public bool IsShowRateUs() {
        // With GameStartCountToShow at 3 and no answer stored, the prompt shows from the third
        // game start on; once either answer is saved, it never shows again.
        return PlayerPrefs.GetInt(k_RateUsAnswer, 0) == 0 && MKGameDataManager.Instance.GameStartCountTotal >= this.GameStartCountToShow;
    }

    public void RateUsDownYes() {
        PlayerPrefs.SetInt(k_RateUsAnswer, 1);
    }

    public void RateUsDownNo() {
        PlayerPrefs.SetInt(k_RateUsAnswer, 2);
    }
}

[System.Serializable]
public class ShadowData {
    public string ShadowLayerName;
    public float DeltaZ;
    public Vector2 DeltaPosition;
    public GameObject ShadowSpritePrefab;
    public GameObject ShadowMeshPrefab;
}
