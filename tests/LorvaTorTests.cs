/*
 * Drives LorvaTor's managers, reached through Singleton<Managers>.Instance.Global, and checks them
 * by their state, by the s_Heard list and by the log text in Play.Said. Recorder writes each
 * life-cycle and game event it receives into s_Heard with its execution order appended, so one
 * list shows both which calls arrived and in what sequence. The recorder helper sets the static
 * s_NextOrder before AddComponent because a new Recorder copies it into m_Order while being built.
 * Listeners added to static events are removed again inside the test that adds them.
 */
using System.Collections.Generic;
using LorvaTor;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// LorvaTor's game flow, life cycle, HUD and input, the rewarded video and the mediators.
/// </summary>
public class LorvaTorTests
{
    /// <summary>
    /// Static, so it collects across tests; each test that reads it clears it first, after any
    /// setup whose calls it should not count.
    /// </summary>
    public static List<string> s_Heard = new List<string>();

    /// <summary>
    /// An attacher that writes down each call it gets, with its execution order.
    /// </summary>
    public class Recorder : LifeCycleAttacher, ICoreLoopEvents, IInitializationEvents, IUpdateEvents, IFixedUpdateEvents, IGameLoopEvents
    {
        public static int s_NextOrder;
        /// <summary>
        /// Copied from s_NextOrder at construction; changing s_NextOrder later does not affect an
        /// existing Recorder.
        /// </summary>
        private int m_Order = s_NextOrder;

        protected override int GetExecutionOrder() { return m_Order; }
        /// <summary>
        /// Appends the order, so OnFixedUpdate_Update on the order -5 recorder is written Fixed-5.
        /// </summary>
        private void hear(string i_Call) { s_Heard.Add(i_Call + m_Order); }

        public void OnInit_AppLaunch() { hear("Launch"); }
        public void OnInit_Init() { hear("Init"); }
        public void OnCoreLoop_Awake() { hear("Awake"); }
        public void OnCoreLoop_Start() { hear("Start"); }
        public void OnCoreLoop_End() { hear("End"); }
        public void OnUpdate_Update() { hear("Update"); }
        public void OnFixedUpdate_Update() { hear("Fixed"); }
        public void OnGame_ModeSelection(eGameMode i_GameMode) { hear("Mode"); }
        public void OnGame_Start() { hear("GameStart"); }
        public void OnGame_Reset() { hear("Reset"); }
        public void OnGame_Pause() { hear("Pause"); }
        public void OnGame_UnPause() { hear("UnPause"); }
        public void OnGame_Continue() { hear("Continue"); }
        public void OnGame_OnGamePreOver() { hear("PreOver"); }
        public void OnGame_OnGameOver() { hear("Over"); }
    }

    /// <summary>
    /// Adds nothing to InputBehaviour, so the clicks seen come from the base class alone.
    /// </summary>
    public class Clickable : InputBehaviour { }

    private static Recorder recorder(int i_Order)
    {
        Recorder.s_NextOrder = i_Order;
        return new GameObject("Recorder" + i_Order).AddComponent<Recorder>();
    }

    private static Managers.GlobalManagers global()
    {
        return Singleton<Managers>.Instance.Global;
    }

    [Fact]
    public void GameManagerBase_MovesItsStateAsTheFlowGoes_AndTellsTheOthers()
    {
        Play.Clean();
        GameManagerBase t_Game = global().Level;
        // Clearing after the recorder is made drops its own Launch, Init and Awake entries,
        // leaving only what the game manager broadcasts.
        recorder(0);
        s_Heard.Clear();
        Assert.Equal(eGameState.Idle, t_Game.GameState);

        t_Game.OnGame_ModeSelection(eGameMode.Default);
        t_Game.OnGame_Start();
        t_Game.OnGame_Pause();
        Assert.Equal(eGameState.Paused, t_Game.GameState);
        // Closing the quit menu while paused changes nothing and broadcasts nothing: the expected
        // list has no entry between Pause and the UnPause that follows.
        t_Game.OnQuitMenuClose();
        Assert.Equal(eGameState.Paused, t_Game.GameState);
        t_Game.OnGame_UnPause();
        Assert.Equal(eGameState.Playing, t_Game.GameState);
        // Opening the quit menu while playing broadcasts Pause and closing it broadcasts UnPause,
        // the second Pause0, UnPause0 pair in the expected list.
        t_Game.OnQuitMenuOpen();
        Assert.Equal(eGameState.QuitMenuOpened, t_Game.GameState);
        t_Game.OnQuitMenuClose();
        Assert.Equal(eGameState.Playing, t_Game.GameState);

        // A Continue while playing is still broadcast but not counted; only the one in GamePreOver
        // raises CurrContinuesAmount to 1.
        t_Game.OnGame_Continue();
        t_Game.OnGame_OnGamePreOver();
        Assert.Equal(eGameState.GamePreOver, t_Game.GameState);
        t_Game.OnGame_Continue();
        Assert.Equal(1, t_Game.CurrContinuesAmount);
        t_Game.OnGame_OnGameOver();
        // After game over the quit menu neither changes the state nor broadcasts Pause.
        t_Game.OnQuitMenuOpen();
        Assert.Equal(eGameState.GameOver, t_Game.GameState);
        // The game over counts one attempt in both the session and the total tallies.
        Assert.Equal(1, global().Storage.StorageData.SessionAttempts);
        Assert.Equal(1, global().Storage.StorageData.TotalSessionAttempts);
        t_Game.OnGame_Reset();
        Assert.Equal((eGameState.Idle, 0), (t_Game.GameState, t_Game.CurrContinuesAmount));

        Assert.Equal(new[] { "Mode0", "GameStart0", "Pause0", "UnPause0", "Pause0", "UnPause0", "Continue0", "PreOver0", "Continue0", "Over0", "Reset0" }, s_Heard);
    }

    [Fact]
    public void RestartGame_AndTheEditorsRKey_ReloadTheScene()
    {
        Play.Start();
        Level t_Level = Object.FindObjectOfType<Level>();
        // RestartGame marks the state IsReloading at once; two frames later the old Level compares
        // equal to null as destroyed, and the reloaded scene holds a Level named Level 1.
        global().Level.RestartGame();
        Assert.Equal(eGameState.IsReloading, global().Level.GameState);
        Play.Frames(2);
        Assert.True(t_Level == null);
        Assert.Equal("Level 1", Object.FindObjectOfType<Level>().name);

        t_Level = Object.FindObjectOfType<Level>();
        // The R key reloads only while Application.isEditor is true, so this first press leaves
        // the Level in place.
        StandIn.PressKey(KeyCode.R);
        Play.Frames(2);
        Assert.True(t_Level != null);
        Application.isEditor = true;
        StandIn.PressKey(KeyCode.R);
        Play.Frames(2);
        Assert.True(t_Level == null);
    }

    [Fact]
    public void LifeCycleManager_CallsTheAttachersInExecutionOrder()
    {
        Play.Clean();
        s_Heard.Clear();
        recorder(5);
        recorder(-5);
        Recorder t_Last = recorder(0);
        // Launch, Init and Awake come in creation order, all three for one recorder before the
        // next is made, not sorted by execution order.
        Assert.Equal(new[] { "Launch5", "Init5", "Awake5", "Launch-5", "Init-5", "Awake-5", "Launch0", "Init0", "Awake0" }, s_Heard);

        s_Heard.Clear();
        Play.Frames(1);
        // Within a frame every Fixed call comes before any Update call, each sorted ascending by
        // execution order; Start calls are only counted, as their position is not checked.
        Assert.Equal(new[] { "Fixed-5", "Fixed0", "Fixed5", "Update-5", "Update0", "Update5" }, s_Heard.FindAll(t => !t.StartsWith("Start")));
        Assert.Equal(3, s_Heard.FindAll(t => t.StartsWith("Start")).Count);

        s_Heard.Clear();
        // Only the tail is checked: after the two frames it is End0 followed by one whole frame
        // without the destroyed recorder.
        Object.Destroy(t_Last.gameObject);
        Play.Frames(1);
        Play.Frames(1);
        Assert.Equal(new[] { "End0", "Fixed-5", "Fixed5", "Update-5", "Update5" }, s_Heard.GetRange(s_Heard.Count - 5, 5));
    }

    [Fact]
    public void HUDAndInput_ShowHideAndReportClicks()
    {
        Play.Clean();
        GameObject t_Parent = new GameObject("HUD");
        HUDManagerBase t_HUD = new GameObject("HUDManager").AddComponent<HUDManagerBase>();
        t_HUD.HUDRefs = t_HUD.gameObject.AddComponent<HUDRefs>();
        t_HUD.HUDRefs.HUDParent = t_Parent.transform;
        // Hide and Show switch the active state of HUDRefs.HUDParent, not of the manager's own
        // object.
        t_HUD.Hide();
        Assert.False(t_Parent.activeSelf);
        t_HUD.Show();
        Assert.True(t_Parent.activeSelf);

        GameObject t_Button = new GameObject("Clickable");
        t_Button.AddComponent<Clickable>();
        List<string> t_Clicks = new List<string>();
        InputManager.MouseListener t_Down = t => t_Clicks.Add("down " + t.name);
        InputManager.MouseListener t_Up = t => t_Clicks.Add("up " + t.name);
        InputManager.MouseDownListeners += t_Down;
        InputManager.MouseUpListeners += t_Up;
        // SendMessage stands in for the mouse; each listener receives the clicked object, whose
        // name appears in the entry.
        t_Button.SendMessage("OnMouseDown", null);
        t_Button.SendMessage("OnMouseUp", null);
        // Removed before the assert so the static lists keep no closure over this test's list.
        InputManager.MouseDownListeners -= t_Down;
        InputManager.MouseUpListeners -= t_Up;
        Assert.Equal(new[] { "down Clickable", "up Clickable" }, t_Clicks);
    }

    [Fact]
    public void UnityVideo_PaysTheRewardOnce_AndEndsEveryShow()
    {
        Play.Clean();
        UnityVideo t_Video = global().Ads;
        Assert.True(t_Video.IsRewardVideoAvailable());
        List<string> t_Calls = new List<string>();
        // The three callbacks come in the order start, reward, end, the reward carrying the name
        // UnityAds, and storage counts one watched video.
        t_Video.ShowRewardVideo(t => t_Calls.Add("reward " + t), () => t_Calls.Add("start"), () => t_Calls.Add("end"));
        Assert.Equal(new[] { "start", "reward UnityAds", "end" }, t_Calls);
        Assert.Equal(1, global().Storage.StorageData.TotalVideosWatched);
        Assert.Contains("Showing UnityAds Reward Video", Play.Said);

        // HandleShowResult is private, so reflection calls it with each result directly.
        System.Reflection.MethodInfo t_Result = typeof(UnityVideo).GetMethod("HandleShowResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        t_Result.Invoke(t_Video, new object[] { ShowResult.Finished });
        t_Result.Invoke(t_Video, new object[] { ShowResult.Skipped });
        t_Result.Invoke(t_Video, new object[] { ShowResult.Failed });
        // Each result adds one more end, but none pays a second reward, not even Finished.
        Assert.Equal(new[] { "start", "reward UnityAds", "end", "end", "end", "end" }, t_Calls);
        Assert.Contains("Analytics Ads UnityAds VideoClosed", Play.Said);
        Assert.Contains("Analytics Ads UnityAds VideoFailedToLoad", Play.Said);

        Play.Clean();
        // In the editor the reward is paid at once without the Showing log; the start and end
        // callbacks may be left out.
        Application.isEditor = true;
        global().Ads.ShowRewardVideo(t => t_Calls.Add("editor " + t));
        Assert.Equal("editor UnityAds", t_Calls[t_Calls.Count - 1]);
        Assert.DoesNotContain("Showing UnityAds Reward Video", Play.Said);
    }

    [Fact]
    public void UnityVideo_BeforeInit_ShowsNothing()
    {
        Play.Clean();
        // A UnityVideo that has not had Init is unavailable and only logs that when asked to show.
        UnityVideo t_Video = new UnityVideo();
        bool t_IsCalled = false;
        Assert.False(t_Video.IsRewardVideoAvailable());
        t_Video.ShowRewardVideo(t => t_IsCalled = true);
        Assert.Contains("RewardVideo is not available", Play.Said);
        // Init logs its first argument; becoming available afterwards does not replay the earlier
        // request, so the callback stays uncalled.
        t_Video.Init("1", "2");
        Assert.Contains("UnityAds Init with: 1", Play.Said);
        Assert.True(t_Video.IsRewardVideoAvailable());
        Assert.False(t_IsCalled);
    }

    [Fact]
    public void MediatorSDK_RoutesTheLevelEventsLogsAndRating()
    {
        Play.Clean();
        IMediator t_Mediator = Mediator.Instance;
        GameManagerBase t_Game = global().Level;
        // LevelStart and LevelFailed leave the game manager Idle; LevelComplete moves it to
        // Finished.
        t_Mediator.LevelStart(2);
        t_Mediator.LevelFailed(2);
        Assert.Equal(eGameState.Idle, t_Game.GameState);
        t_Mediator.LevelComplete(2);
        Assert.Equal(eGameState.Finished, t_Game.GameState);

        t_Mediator.LogHelpLevel(3);
        t_Mediator.LogSkipLevel(4);
        t_Mediator.RestartLevel(5);
        // RateUs(false) opens no link; RateDown and RateUs(true) each open one market link, so
        // Split yields three pieces for the two matches.
        t_Mediator.RateUs(false);
        Assert.DoesNotContain("open ", Play.Said);
        t_Mediator.RateDown();
        t_Mediator.RateUs(true);
        string t_Said = Play.Said;
        foreach (string t_Line in new[] { "Analytics HintLevel 3 None 0", "Analytics SkipLevel 4 None 0", "restart level 5", "Analytics RateUs No", "Analytics RateUs Yes" })
        {
            Assert.Contains(t_Line, t_Said);
        }
        Assert.Equal(3, t_Said.Split("open market://").Length);

        string t_Reward = null;
        t_Mediator.ShowRewardVideo(t => t_Reward = t);
        Assert.Equal("UnityAds", t_Reward);

        // With Ads null the mediator logs a troubleshooting line instead of showing a video, and
        // t_Reward keeps the earlier UnityAds.
        global().Ads = null;
        t_Mediator.ShowRewardVideo(t => t_Reward = "again");
        Assert.Contains("Analytics TroubleShoot ManagersInstance: True Global: True Global: False", Play.Said);
        Assert.Equal("UnityAds", t_Reward);
    }

    [Fact]
    public void MediatorProject_LogsEachCall_AndRewardsAtOnce()
    {
        Play.Clean();
        MediatorProject t_Mediator = new MediatorProject();
        t_Mediator.LevelStart(1);
        t_Mediator.LevelFailed(2);
        t_Mediator.LevelComplete(3);
        t_Mediator.LogSkipLevel(4);
        t_Mediator.LogHelpLevel(5);
        t_Mediator.RestartLevel(6);
        t_Mediator.RateUs(true);
        t_Mediator.RateDown();
        string t_Reward = null;
        t_Mediator.ShowRewardVideo(t => t_Reward = t);
        // A null callback is accepted without throwing.
        t_Mediator.ShowRewardVideo(null);

        // This mediator rewards at once with the name None, and the log lines show each call
        // recorded with its argument.
        Assert.Equal("None", t_Reward);
        foreach (string t_Line in new[] { "LevelStart 1", "LevelFailed 2", "LevelComplete 3", "LogSkipLevel 4", "LogHelpLevel 5", "restart level 6", "RateUs True", "MediatorProject.Rate" })
        {
            Assert.Contains(t_Line, Play.Said);
        }
    }
}
