/*
 * Plays sounds and music through MKAudioManager and checks the results two ways: by the
 * AudioSource components the manager holds, found through Source and count, and by the log text in
 * Play.Said. AddMusic has to run before PlayMusic in any test that plays a track by name, and each
 * test starts from Play.Clean.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AudioTests
{
    /// <summary>
    /// Two music tracks in the settings (the game's own file has none) before the manager wakes,
    /// playing two of the sounds' clips.
    /// </summary>
    internal static void AddMusic()
    {
        // Sounds must have entries at 3 and 4, or this throws.
        MKAudioManagerSetting t_Setting = MKAudioManagerSetting.Instance;
        t_Setting.Musics = new[] {
            new MKAudioManagerSetting.SoundData { Name = "Theme", Clip = t_Setting.Sounds[3].Clip },
            new MKAudioManagerSetting.SoundData { Name = "Calm", Clip = t_Setting.Sounds[4].Clip }
        };
    }

    internal static AudioSource Source(string i_Music)
    {
        // First throws when the name is missing from Musics or no looping source holds that clip,
        // so asking for a track that was never given a source fails here.
        AudioClip t_Clip = MKAudioManagerSetting.Instance.Musics.First(t => t.Name == i_Music).Clip;
        return MKAudioManager.Instance.GetComponents<AudioSource>().First(t => t.loop && t.clip == t_Clip);
    }

    private static int count(string i_Clip)
    {
        // Sources with no clip are skipped; the result is how many sources hold that clip, playing
        // or idle.
        return MKAudioManager.Instance.GetComponents<AudioSource>().Count(t => t.clip != null && t.clip.name == i_Clip);
    }

    [Fact]
    public void PlaySound_OverlapsItselfWithANewSource_AndReusesAnIdleOne()
    {
        Play.Clean();
        // Two plays at once need two sources: the second gets its own instead of cutting off the
        // first.
        MKAudioManager.Instance.PlaySound("LineHit");
        MKAudioManager.Instance.PlaySound("LineHit");
        Assert.Equal(2, count("LineHit"));

        // After 70 frames the first plays are expected to have ended, so the third takes an idle
        // source and the count stays 2, while the log shows all three; Split gives one piece more
        // than there are matches, hence the minus one.
        Play.Frames(70);
        MKAudioManager.Instance.PlaySound("LineHit");
        Assert.Equal(2, count("LineHit"));
        Assert.Equal(3, Play.Said.Split("play LineHit").Length - 1);

        MKAudioManager.Instance.PlaySound("Nothing");
        Assert.Contains("ERROR sound not found name = Nothing", Play.Said);
        // With sounds muted the play is dropped before it reaches the log.
        MKAudioManager.Instance.IsSoundMute = true;
        MKAudioManager.Instance.PlaySound("StarPickup");
        Assert.DoesNotContain("play StarPickup", Play.Said);
    }

    [Fact]
    public void PlayRandomSound_PlaysOneWithTheTag()
    {
        Play.Clean();
        MKAudioManager.Instance.PlayRandomSound("UI");
        Assert.Contains("play Button", Play.Said);
        MKAudioManager.Instance.PlayRandomSound("Game");
        Assert.Matches("play (LineHit|StarPickup|LevelComplete|LevelCompleteStar)", Play.Said);
        MKAudioManager.Instance.PlayRandomSound("None");
        Assert.Contains("playRandomSound TAG not found None", Play.Said);
    }

    [Fact]
    public void PlayMusic_SwitchesTracks_AndAMutedTrackStartsOnUnmute()
    {
        Play.Clean();
        AddMusic();
        MKAudioManager.Instance.PlayMusic("Theme");
        Assert.True(Source("Theme").isPlaying);
        Assert.True(Source("Theme").loop);

        // Starting Calm stops Theme, so only one track plays.
        MKAudioManager.Instance.PlayMusic("Calm");
        Assert.False(Source("Theme").isPlaying);
        Assert.True(Source("Calm").isPlaying);

        // A muted PlayMusic starts nothing, yet the request is kept: unmuting starts Theme, the
        // last track asked for, not Calm.
        MKAudioManager.Instance.IsMusicMute = true;
        MKAudioManager.Instance.PlayMusic("Theme");
        Assert.False(Source("Theme").isPlaying || Source("Calm").isPlaying);
        MKAudioManager.Instance.IsMusicMute = false;
        Assert.True(Source("Theme").isPlaying);

        MKAudioManager.Instance.PlayMusic("Nothing");
        Assert.Contains("ERROR sound not found name = Nothing", Play.Said);
    }
}
