/*
 * Plays one-shot sounds and looping music tracks from the MKAudioManagerSetting asset, each
 * through its own AudioSource on this game object. On awake it builds one sound entry per
 * configured sound and one music entry per configured track, and later calls look entries up by
 * name. The sound and music mute flags live in PlayerPrefs, so they persist between runs. A music
 * entry's IsPlaying flag marks the selected track even while music is muted, which lets the mute
 * setter pause and restart exactly that track. awake must run before any play or mute call,
 * because it creates both lists.
 */
using UnityEngine;
using System.Collections.Generic;

/// Менеджер звуков
public class MKAudioManager : MKSingletonMB<MKAudioManager>
{
    /// <summary>
    /// PlayerPrefs keys; a stored 1 means muted, and a missing key reads as 0, so both start
    /// unmuted.
    /// </summary>
    private const string                    k_SoundMute     = "MKAudioManager.muteSound";
    private const string                    k_MusicMute     = "MKAudioManager.muteMusic";

    private MKAudioManagerSetting           m_AudioManagerSetting       ;

    /// <summary>
    /// Pool of one-shot entries; several entries may share a name, one per overlapping playback of
    /// that sound.
    /// </summary>
    private List<SoundPlayData>             m_SoundPlayDatas            ;
    private List<MusicPlayData>             m_MusicPlayDatas            ;

    /// Выключены ли звуки
    public bool                             IsSoundMute {
        get{
            return PlayerPrefs.GetInt(k_SoundMute, 0) == 1;
        }

        // Only blocks future PlaySound calls; sounds already playing are left to finish.
        set{
            PlayerPrefs.SetInt(k_SoundMute, value ? 1 : 0);
        }
    }

    public bool                             IsMusicMute {
        get{
            return PlayerPrefs.GetInt(k_MusicMute, 0) == 1;
        }

        set{
            // Acts only on a real change, so setting the same value twice neither pauses nor
            // restarts music.
            if (IsMusicMute != value){
                PlayerPrefs.SetInt(k_MusicMute, value ? 1 : 0);

                if (IsMusicMute){
                    // Muting pauses the selected track rather than stopping it, and keeps its
                    // IsPlaying flag so unmuting knows what to restart.
                    foreach (var t in m_MusicPlayDatas){
                        if (t.IsPlaying){
                            t.Source.Pause();
                        }
                    }
                }
                else{
                    foreach (var t in m_MusicPlayDatas){
                        if (t.IsPlaying){
                            t.Source.Play();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Collects the names of every configured sound whose Tag matches (case-sensitive), then plays
    /// one of them at random; the int Random.Range excludes its upper bound, so with 3 matches the
    /// index is 0, 1 or 2.
    /// </summary>
    public void                 PlayRandomSound     (string i_Tag)          {
        var tempSounds = new List<string>();
        foreach (var sound in m_AudioManagerSetting.Sounds){
            if (sound.Tag.Equals(i_Tag)){
                tempSounds.Add(sound.Name);
            }
        }

        if (tempSounds.Count > 0){
            PlaySound(tempSounds[Random.Range(0, tempSounds.Count)]);
        }
        else{
            Debug.Log("playRandomSound TAG not found " + i_Tag);
        }
    }

    public void                 PlaySound           (string i_Name)         {
        if (IsSoundMute) {
            return;
        }

        // Reuses the first idle source with this name; a sound still playing is not cut off, so a
        // second call falls through and creates another source.
        foreach (var sound in m_SoundPlayDatas){
            if (sound.Name.Equals(i_Name) && !sound.Source.isPlaying){
                sound.Source.Play();
                return;
            }
        }

        // The new entry joins the pool so later calls can reuse it once it finishes; CreateSound
        // returns null when no configured sound has this name.
        var temp = CreateSound(i_Name);
        if (temp != null){
            temp.Source.Play();
            m_SoundPlayDatas.Add(temp);
        }
        else{
            Debug.Log("ERROR sound not found name = " + i_Name);
        }
    }

    public void                 PlayButton          ()                      {
        PlaySound("Button");
    }

    /// Проиграть музыку
    /// Name of audio file.
    public void                 PlayMusic           (string i_Name)         {
        // Picks the first track with this name.
        MusicPlayData tempMusic = null;
        foreach (var music in m_MusicPlayDatas){
            if (music.Name.Equals(i_Name)){
                tempMusic = music;
                break;
            }
        }

        if (tempMusic != null){
            // Nothing happens if the requested track is already selected, so repeated calls do not
            // restart it.
            if (!tempMusic.IsPlaying){
                // Stops and unflags every other selected track, leaving at most this one flagged.
                foreach (var music in m_MusicPlayDatas){
                    if (music.IsPlaying){
                        music.Source.Stop();
                        music.IsPlaying = false;
                    }
                }

                tempMusic.IsPlaying = true;

                // While music is muted the track is only flagged; turning mute off later starts it
                // through the IsMusicMute setter.
                if (!IsMusicMute){
                    tempMusic.Source.Play();
                }
            }
        }
        else{
            Debug.Log("ERROR sound not found name = " + i_Name);
        }
    }

    protected override void     awake               ()                      {
        base.awake();
        setDontDestroyOnLoad();

        // Must be set before the lists are built, since CreateSound reads its volumes.
        m_AudioManagerSetting = MKAudioManagerSetting.Instance;

        m_SoundPlayDatas = new List<SoundPlayData>();

        foreach (var soundData in m_AudioManagerSetting.Sounds){
            // Creates one idle source per configured sound up front, so the first play of each
            // sound reuses it.
            m_SoundPlayDatas.Add(CreateSound(soundData));
        }

        m_MusicPlayDatas = new List<MusicPlayData>();

        foreach (var soundData in m_AudioManagerSetting.Musics){
            var source = gameObject.AddComponent<AudioSource>();
            source.loop         = true;
            source.playOnAwake  = false;
            source.clip         = soundData.Clip;
            // Global music volume times the track's own, e.g. 0.8 × 0.5 = 0.4; it is computed once
            // here, so later asset changes do not reach existing sources.
            source.volume       = m_AudioManagerSetting.MusicVolume * soundData.Volume;

            m_MusicPlayDatas.Add(new MusicPlayData(soundData.Name, source));
        }
    }

    /// Создать звуки
    /// I name.
    private SoundPlayData       CreateSound         (string i_Name)         {
        // Returns an entry for the first configured sound with this name, or null when none
        // matches.
        foreach (var sound in m_AudioManagerSetting.Sounds){
            if (sound.Name.Equals(i_Name)){
                return CreateSound(sound);
            }
        }

        return null;
    }

    /// Создать звуки
    /// I sound data.
    private SoundPlayData       CreateSound         (MKAudioManagerSetting.SoundData i_SoundData) {
        var source = gameObject.AddComponent<AudioSource>();
        source.loop = false;
        source.playOnAwake = false;
        source.clip = i_SoundData.Clip;
        // Same rule as music: the global sound volume times the entry's own Volume.
        source.volume = m_AudioManagerSetting.SoundVolume * i_SoundData.Volume;

        return new SoundPlayData(i_SoundData.Name, source);
    }

    /// Данные для  проигрывания звука
    private class SoundPlayData
    {
        public string       Name   ;
        public AudioSource  Source ;

        /// Initializes a new instance of the  class.
        /// I name.
        /// I source.
        public SoundPlayData(string i_Name, AudioSource i_Source)       {
            Name    = i_Name;
            Source  = i_Source;
        }
    }

    /// Данные для  проигрывания музыки
    private class MusicPlayData
    {
        public string       Name        ;
        public AudioSource  Source      ;
        /// <summary>
        /// Marks the selected track; only PlayMusic sets it, and it stays set while muted, so it
        /// can differ from Source.isPlaying.
        /// </summary>
        public bool         IsPlaying   ;

        /// Initializes a new instance of the  class.
        /// I name.
        /// I source.
        public MusicPlayData(string i_Name, AudioSource i_Source)       {
            Name        = i_Name;
            Source      = i_Source;
            IsPlaying   = false;
        }
    }
}
