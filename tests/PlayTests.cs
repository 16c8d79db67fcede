/*
 * Each test plays the example's game through Play, which resets the engine, starts the host and
 * feeds it text commands (press, move, release, hit, wait, click). The test then checks scene
 * objects by name, saved PlayerPrefs values, manager state and the console text in Play.Said.
 * Saved progress is seeded in the callback given to Play.Start, which runs after the reset and
 * before the host starts, so the game loads with it. Play keeps static state and parallel runs are
 * disabled for the assembly, so tests run one at a time.
 */
using LorvaTor;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The player's jobs, played through the example's scene.
/// </summary>
public class PlayTests
{
    /// <summary>
    /// Returns the loaded Level component; tests read its object name, such as "Level 2", to tell
    /// which level was loaded.
    /// </summary>
    private static Level level()
    {
        return Object.FindObjectOfType<Level>();
    }

    /// <summary>
    /// Converts a screen point to world space with the main camera at z 0, the same press and move
    /// points the commands use, so expected positions line up with the line's.
    /// </summary>
    private static Vector3 world(float i_X, float i_Y)
    {
        return Camera.main.ScreenToWorldPoint(new Vector3(i_X, i_Y, 0));
    }

    /// <summary>
    /// With nothing saved, the first level loads with the main and game menus and the ball shown,
    /// every end, select and rate menu hidden, no help line, and state Idle.
    /// </summary>
    [Fact]
    public void Start_LoadsLevel1_WithTheMenusInTheirFirstState()
    {
        Play.Start();

        Assert.Equal("Level 1", Play.Get<TextMeshProUGUI>("CurrentLevelText").text);
        Assert.True(Play.Shown("MainMenuRoot") && Play.Shown("GameMenuRoot") && Play.Shown("Ball"));
        Assert.False(Play.Shown("GameOverWinMenuRoot") || Play.Shown("GameOverFailMenuRoot") || Play.Shown("LevelSelectMenuRoot") || Play.Shown("RateUsMenuRoot"));
        Assert.False(Play.Shown("HelpLine"));
        Assert.Equal(eGameState.Idle, Singleton<Managers>.Instance.Global.Level.GameState);
    }

    /// <summary>
    /// The saved id is zero-based, so id 1 loads "Level 2"; id 7 is past the levels present and
    /// still loads "Level 3", the last one.
    /// </summary>
    [Fact]
    public void Start_LoadsTheLastOpenedLevel_OrTheLastLevelOnceAllAreOpen()
    {
        Play.Start(() => LevelsList.SetLastLevelOpenedId(1));
        Assert.Equal("Level 2", level().name);

        Play.Start(() => LevelsList.SetLastLevelOpenedId(7));
        Assert.Equal("Level 3", level().name);
    }

    [Fact]
    public void DrawLine_SpawnsStretchesAndFinishesIt_StartingTheRound()
    {
        Play.Start();
        // Pressing spawns the line under the level, with its origin at the pressed point.
        Play.Do("press 200 600");
        Line t_Line = Play.Get<Line>("Line(Clone)");
        Assert.Equal(level().transform, t_Line.transform.parent);
        Play.Near(world(200, 600).x, t_Line.transform.position.x);

        Play.Do("move 300 560");
        Vector3 t_Diff = world(300, 560) - world(200, 600);
        Play.Near(world(300, 560).y, t_Line.Right.position.y);
        // The drag goes right and down, so Atan2 gives a negative angle; eulerAngles.z reports 0
        // to 360, hence the added 360.
        Play.Near(360 + Mathf.Atan2(t_Diff.y, t_Diff.x) * Mathf.Rad2Deg, t_Line.transform.eulerAngles.z);
        // Drawing alone does not start the round; only the release does.
        Assert.False(MKGameDataManager.Instance.IsGameStart);

        // Release starts the game, turns the ball dynamic and hides the main menu and the drawing
        // hand.
        Play.Do("release");
        Assert.True(MKGameDataManager.Instance.IsGameStart);
        Assert.Equal(RigidbodyType2D.Dynamic, Play.Get<Rigidbody2D>("Ball").bodyType);
        Assert.False(Play.Shown("MainMenuRoot") || Play.Shown("LineHand"));

        // Drawing again replaces the first line; Unity's equality reports the destroyed line as
        // null.
        Play.Do("press 100 300", "move 101 300", "release");
        Assert.True(t_Line == null);
        Line t_Short = Play.Get<Line>("Line(Clone)");
        // A one-pixel drag is stretched to LineData.MinLength; being horizontal, it keeps angle 0.
        Play.Near(GameConfiguration.Instance.LineData.MinLength, (t_Short.Right.position - t_Short.transform.position).magnitude);
        Play.Near(0, t_Short.transform.eulerAngles.z);
    }

    [Fact]
    public void BallHitsLine_TakesHitVelocity_ShowsTheEffect_AndTheLineHidesOrGoes()
    {
        Play.Start();
        Play.DrawLine();
        // The short wait lets the ball fall before it hits the line.
        Play.Do("wait 0.2", "hit Line(Clone)");
        Vector2 t_Velocity = Play.Get<Rigidbody2D>("Ball").velocity;
        // The ball leaves the hit moving downward at a speed from 7.5 to 10.2.
        Assert.InRange(t_Velocity.magnitude, 7.5f, 10.2f);
        Assert.True(t_Velocity.y < 0);
        Assert.Contains("play LineHit", Play.Said);
        Assert.True(Play.Shown("LineHit(Clone)"));
        // The collider turns off at once so the ball cannot hit twice; after one second the hide
        // animation has removed the line.
        Assert.False(Play.Get<BoxCollider2D>("Line(Clone)").enabled);
        Play.Do("wait 1");
        Assert.False(Play.Shown("Line(Clone)"));

        // This changes shared configuration, so the finally block puts HideAnimation back for the
        // tests that follow; with Destroy the line goes at once, without a wait.
        GameConfiguration.Instance.LineData.HideType = Line.HideType.Destroy;
        try {
            Play.DrawLine();
            Play.Do("hit Line(Clone)");
            Assert.False(Play.Shown("Line(Clone)"));
        } finally {
            GameConfiguration.Instance.LineData.HideType = Line.HideType.HideAnimation;
        }
    }

    /// <summary>
    /// A hit while the line is still being drawn, before release, plays no sound and leaves the
    /// collider on.
    /// </summary>
    [Fact]
    public void BallHitsLine_BeforeTheRound_LeavesItBe()
    {
        Play.Start();
        Play.Do("press 200 600", "move 300 560", "hit Line(Clone)");
        Assert.DoesNotContain("play LineHit", Play.Said);
        Assert.True(Play.Get<BoxCollider2D>("Line(Clone)").enabled);
    }

    [Fact]
    public void StarPickup_HidesTheStar_ShowsItsPickup_AndCounts()
    {
        Play.Start();
        Play.DrawLine();
        // The 0.1 second wait lets the pickup appear; with nothing saved, the total text shows
        // only the one picked star.
        Play.Do("hit Star1", "wait 0.1");

        Assert.False(Play.Shown("Star1"));
        Assert.True(Play.Shown("Star1Pickup"));
        Assert.Contains("play StarPickup", Play.Said);
        Assert.Equal(1, level().StarCountPickup);
        Assert.Equal("1", Play.Get<Text>("TotalStarsText").text);
    }

    [Fact]
    public void Win_SavesTheStars_OpensTheNextLevel_AndShowsTheWinMenuAfterItsDelay()
    {
        Play.Start();
        Play.DrawLine();
        Play.Do("hit Star1", "wait 0.1", "hit WinArea");
        float t_GoalX = Play.Find("Goal").transform.position.x;

        Assert.Contains("play LevelComplete", Play.Said);
        Assert.Equal(eGameState.Finished, Singleton<Managers>.Instance.Global.Level.GameState);
        // Level index 0 saves 1 of its 3 stars and the last opened id becomes 1.
        Assert.Equal(1, LevelsList.GetLevelStars(0));
        Assert.Equal(3, LevelsList.GetLevelStarsTotal(0));
        Assert.Equal(1, LevelsList.GetLastLevelOpenedId());
        // The win menu waits for its delay, so it is still hidden right after the goal.
        Assert.False(Play.Shown("GameOverWinMenuRoot"));

        // After 1.5 seconds the goal has moved more than one unit left and the menu shows one
        // active star and two empty ones.
        Play.Do("wait 1.5");
        Assert.True(Play.Shown("GoalParticles"));
        Assert.True(Play.Find("Goal").transform.position.x < t_GoalX - 1);
        Assert.Equal(new[] { "StarActive", "StarNegative", "StarNegative" }, new[] { Play.Get<Image>("WinStar1").sprite.name, Play.Get<Image>("WinStar2").sprite.name, Play.Get<Image>("WinStar3").sprite.name });
        // Try Again is offered because not every star was taken.
        Assert.True(Play.Shown("TryAgainButton"));
        Assert.Contains("play LevelCompleteStar", Play.Said);
    }

    [Fact]
    public void Win_WithEveryStar_HidesTryAgain_AndKeepsTheBestCount()
    {
        Play.Start();
        Play.DrawLine();
        // Taking all three stars hides Try Again.
        Play.Do("hit Star1", "hit Star2", "hit Star3", "hit WinArea", "wait 1.5");
        Assert.False(Play.Shown("TryAgainButton"));

        // Wins level 2 with no stars, then goes home and picks item 0 to win level 1 again with
        // none.
        Play.Do("click NextButton");
        Play.Win();
        Play.Do("click TryAgainButton", "click HomeButton", "click 0");
        Play.Win();
        // The weaker second win keeps the saved best of 3; the total sums the best counts, 3 plus
        // 0.
        Assert.Equal(3, LevelsList.GetLevelStars(0));
        Assert.Equal(2, LevelsList.GetLastLevelOpenedId());
        Assert.Equal(3, LevelsList.GetStarsTotal());
    }

    [Fact]
    public void Fail_ShowsTheFailAndMainMenus_AndSavesNothing()
    {
        Play.Start();
        Play.DrawLine();
        // Falling into the destroy zone shows the fail and main menus, saves no progress and
        // returns to Idle.
        Play.Do("hit DestroyZone");

        Assert.True(Play.Shown("GameOverFailMenuRoot") && Play.Shown("MainMenuRoot"));
        Assert.False(Play.Shown("GameOverWinMenuRoot"));
        Assert.Equal(0, LevelsList.GetLastLevelOpenedId());
        Assert.Equal(eGameState.Idle, Singleton<Managers>.Instance.Global.Level.GameState);
    }

    [Fact]
    public void RestartLevel_LoadsTheLevelAgain()
    {
        Play.Start();
        Play.DrawLine();
        // Restarting after a pickup reloads the level: the star returns, the count resets and both
        // round flags clear.
        Play.Do("hit Star1", "hit DestroyZone", "click FailRestartButton");

        Assert.True(Play.Shown("Star1"));
        Assert.False(Play.Shown("Line(Clone)") || Play.Shown("GameOverFailMenuRoot"));
        Assert.Equal(0, level().StarCountPickup);
        Assert.False(MKGameDataManager.Instance.IsGameStart || MKGameDataManager.Instance.IsGameOver);
        Assert.Contains("play Button", Play.Said);
    }

    [Fact]
    public void NextLevel_PlaysIt_UnlessTheStarGateOrTheLastLevelSendsToLevelSelect()
    {
        Play.Start();
        Play.Win();
        Play.Do("click NextButton");
        // Winning level 1 opens level 2, so Next plays it.
        Assert.Equal("Level 2", level().name);

        // Level 2 won with no stars leaves the player on Level 2 with level select shown.
        Play.Win();
        Play.Do("click NextButton");
        Assert.Equal("Level 2", level().name);
        Assert.True(Play.Shown("LevelSelectMenuRoot"));

        // Last opened id 2 loads Level 3, the last one, so after its win Next also lands on level
        // select.
        Play.Start(() => { LevelsList.SetLastLevelOpenedId(2); PlayerPrefs.SetInt("LevelsList.LevelStars.0", 3); });
        Play.Win();
        Play.Do("click NextButton");
        Assert.True(Play.Shown("LevelSelectMenuRoot"));
    }

    [Fact]
    public void LevelSelect_ShowsEachLevelsNumberLockStarsAndGate_AndPlaysThePickedOne()
    {
        // Seeds level 0 with 1 of 2 stars and last opened id 1; Home swaps the game menu for level
        // select.
        Play.Start(() => { LevelsList.SetLastLevelOpenedId(1); PlayerPrefs.SetInt("LevelsList.LevelStars.0", 1); PlayerPrefs.SetInt("LevelsList.LevelStarsTotal.0", 2); });
        Play.Do("click HomeButton");
        Assert.True(Play.Shown("LevelSelectMenuRoot"));
        Assert.False(Play.Shown("GameMenuRoot"));

        // Items are named by zero-based index and show one-based numbers, so item "0" reads "1".
        Transform t_Item = Play.Find("0").transform;
        Assert.Equal("1", t_Item.Search("LevelText").GetComponent<Text>().text);
        Assert.Equal("StarActive", t_Item.Search("ItemStar1").GetComponent<Image>().sprite.name);
        Assert.Equal("StarNegative", t_Item.Search("ItemStar3").GetComponent<Image>().sprite.name);
        // With a total of 2, the middle star image is hidden and the first and third are used.
        Assert.False(t_Item.Search("ItemStar2").gameObject.activeSelf);
        Assert.True(Play.Get<Button>("1").interactable);
        // Item "2" is not clickable and shows the star count text "1/2" over the LevelLocked
        // image.
        Transform t_Gated = Play.Find("2").transform;
        Assert.False(t_Gated.GetComponent<Button>().interactable);
        Assert.Equal("1/2", t_Gated.Search("BlockStarCount").GetComponent<Text>().text);
        Assert.Equal("LevelLocked", t_Gated.GetComponent<Image>().sprite.name);

        // Clicking item "1" loads Level 2 and closes level select.
        Play.Do("click 1");
        Assert.Equal("Level 2", level().name);
        Assert.False(Play.Shown("LevelSelectMenuRoot"));
    }

    [Fact]
    public void LevelSelect_LocksTheLevelsNotYetOpened()
    {
        // Stars saved on level 0 do not open level 1: its item shows the lock, hides its stars and
        // can't be clicked.
        Play.Start(() => PlayerPrefs.SetInt("LevelsList.LevelStars.0", 2));
        Play.Do("click HomeButton");
        Transform t_Item = Play.Find("1").transform;
        Assert.True(t_Item.Search("Lock").gameObject.activeSelf);
        Assert.False(t_Item.Search("StarArea").gameObject.activeSelf);
        Assert.False(t_Item.GetComponent<Button>().interactable);
    }

    [Fact]
    public void Help_PaysByVideo_ThenRestartsWithTheHelpLines()
    {
        Play.Start();
        // The help click logs the hint with level index 0 and plays a rewarded video; after half a
        // second both help lines and hands are shown and one video is counted.
        Play.Do("click HelpButton", "wait 0.5");

        Assert.Contains("Analytics HintLevel 0", Play.Said);
        Assert.Contains("VideoRewarded", Play.Said);
        Assert.True(Play.Shown("HelpLine") && Play.Shown("HelpLineHand"));
        Assert.Equal(1, Singleton<Managers>.Instance.Global.Storage.StorageData.TotalVideosWatched);
        Vector3 t_Hand = Play.Find("HelpLineHand").transform.position;
        Vector3 t_NextHand = Play.Find("HelpLine2Hand").transform.position;
        // During this wait only the first hand moves; the second stays in place.
        Play.Do("wait 0.3");
        Assert.NotEqual(t_Hand, Play.Find("HelpLineHand").transform.position);
        Assert.Equal(t_NextHand, Play.Find("HelpLine2Hand").transform.position);

        // A restart keeps the help lines; drawing hides the first one, and then the second hand
        // starts moving.
        Play.Do("click RestartButton");
        Assert.True(Play.Shown("HelpLine"));
        Play.DrawLine();
        Assert.False(Play.Shown("HelpLine"));
        t_NextHand = Play.Find("HelpLine2Hand").transform.position;
        Play.Do("wait 0.3");
        Assert.NotEqual(t_NextHand, Play.Find("HelpLine2Hand").transform.position);
    }

    [Fact]
    public void Skip_PaysByVideo_OpensTheNextLevel_AndShowsLevelSelect()
    {
        Play.Start();
        // Skip logs with level index 0, opens level index 1 and shows level select with that item
        // clickable, with no wait needed.
        Play.Do("click SkipButton");

        Assert.Contains("Analytics SkipLevel 0", Play.Said);
        Assert.Equal(1, LevelsList.GetLastLevelOpenedId());
        Assert.True(Play.Shown("LevelSelectMenuRoot"));
        Assert.True(Play.Get<Button>("1").interactable);
    }

    [Fact]
    public void RateUs_ShowsWhenDue_YesOpensTheStore_ThenTheWinMenu()
    {
        string t_Store = "open " + GameSettings.Instance.About.AppStoreURL;
        // A saved start count of 2 brings up the rate menu on the win in place of the win menu.
        Play.Start(() => PlayerPrefs.SetInt("MKGameDataManager.GameStartCountTotal", 2));
        Play.Win();
        Assert.True(Play.Shown("RateUsMenuRoot"));
        Assert.False(Play.Shown("GameOverWinMenuRoot"));

        // Yes opens the store address, logs the answer, and then shows the win menu.
        Play.Do("click RateUsYesButton");
        Assert.Contains(t_Store, Play.Said);
        Assert.Contains("Analytics RateUs Yes", Play.Said);
        Assert.True(Play.Shown("GameOverWinMenuRoot"));
        Assert.False(Play.Shown("RateUsMenuRoot"));

        // After an answer the next win shows no rate menu.
        Play.Do("click NextButton");
        Play.Win();
        Assert.False(Play.Shown("RateUsMenuRoot"));

        // A saved count of 5 also brings it up; No logs the answer without opening the store.
        Play.Start(() => PlayerPrefs.SetInt("MKGameDataManager.GameStartCountTotal", 5));
        Play.Win();
        Play.Do("click RateUsNoButton");
        Assert.DoesNotContain(t_Store, Play.Said);
        Assert.Contains("Analytics RateUs No", Play.Said);
        Assert.True(Play.Shown("GameOverWinMenuRoot"));

        // The Rate button still opens the store afterwards.
        Play.Do("click TryAgainButton", "click RateButton");
        Assert.Contains(t_Store, Play.Said);
    }

    [Fact]
    public void SoundAndMusic_Toggles_SaveTheMute_SwitchTheImage_AndPauseTheMusic()
    {
        // AddMusic runs as the setup callback, so the music exists before the game starts and can
        // be played as "Theme".
        Play.Start(AudioTests.AddMusic);
        MKAudioManager.Instance.PlayMusic("Theme");
        AudioSource t_Music = AudioTests.Source("Theme");

        // Muting sound saves 1 and switches the image; the following Restart click plays no button
        // sound.
        Play.Do("click SoundButton", "click RestartButton");
        Assert.Equal(1, PlayerPrefs.GetInt("MKAudioManager.muteSound", 0));
        Assert.Equal("SoundOff", Play.Get<Image>("SoundButton").sprite.name);
        Assert.DoesNotContain("play Button", Play.Said);

        // Each music click toggles the Theme source between paused and playing, and the second
        // click saves the unmuted 0.
        Play.Do("click MusicButton");
        Assert.Equal("MusicOff", Play.Get<Image>("MusicButton").sprite.name);
        Assert.False(t_Music.isPlaying);
        Play.Do("click MusicButton");
        Assert.True(t_Music.isPlaying);
        Assert.Equal(0, PlayerPrefs.GetInt("MKAudioManager.muteMusic", 0));
    }

    [Fact]
    public void LevelTexts_ShowTheLevelName_AndTheSavedPlusPickedStars()
    {
        // Seeds 2 stars on level 0 and last opened id 1, so Level 2 loads and both star texts show
        // the saved 2.
        Play.Start(() => { LevelsList.SetLastLevelOpenedId(1); PlayerPrefs.SetInt("LevelsList.LevelStars.0", 2); });
        Assert.Equal("Level 2", Play.Get<TextMeshProUGUI>("CurrentLevelText").text);
        Assert.Equal("2", Play.Get<Text>("TotalStarsText").text);
        Play.Do("click HomeButton", "wait 0.1");
        Assert.Equal("2", Play.Get<Text>("LevelSelectStarsText").text);

        Play.Do("click 1");
        Play.DrawLine();
        // Picking a star on level 2 adds to the saved count, giving 2 plus 1 = 3.
        Play.Do("hit Star1", "wait 0.1");
        Assert.Equal("3", Play.Get<Text>("TotalStarsText").text);
    }
}
