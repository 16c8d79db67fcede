/*
 * Asset holding the global volumes and the named clips that MKAudioManager turns into audio
 * sources; Instance loads it from a Resources folder on first access and caches it.
 */
using UnityEngine;

/// Настройки звуков
[CreateAssetMenu (fileName = "MKAudioManagerSetting", menuName = "QuareVik/MKAudioManagerSetting", order = 1)]
public class MKAudioManagerSetting : ScriptableObject
{
    public float         SoundVolume    ;
    public float         MusicVolume    ;
    public SoundData[]   Sounds         ;
    public SoundData[]   Musics         ;

    /// Данные описывающие звук
    [System.Serializable]
    public class SoundData
    {
        public string       Name        ;
        public AudioClip    Clip        ;

        [Tooltip ("Needs to play random sound")]
        public string       Tag         ;

        /// <summary>
        /// Multiplied by the global volume, so the default 1 plays the clip at the global level.
        /// </summary>
        public float        Volume      = 1f;
    }

    private static MKAudioManagerSetting    s_Instance      ;

    public static MKAudioManagerSetting     Instance        {
        get{
            if (s_Instance == null){
                // Resources.Load gives null when no such asset exists, and a null result is not
                // cached, so the next access tries again.
                s_Instance = Resources.Load<MKAudioManagerSetting>("MKAudioManagerSetting");
            }

            return s_Instance;
        }
    }
}
