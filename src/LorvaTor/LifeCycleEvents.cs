/*
 * Callback interfaces that a LifeCycleAttacher opts into by implementing them; LifeCycleManager
 * tests each attacher against them and calls only those it implements: the init and awake calls on
 * attach, the start call at Start, the end call on detach, the update calls every frame, and the
 * game-loop calls when it relays them. The enums name the game modes and states.
 */
namespace LorvaTor
{
    public interface IInitializationEvents
    {
        void OnInit_AppLaunch();
        void OnInit_Init();
    }

    public interface ICoreLoopEvents
    {
        void OnCoreLoop_Awake();
        void OnCoreLoop_Start();
        void OnCoreLoop_End();
    }

    public interface IUpdateEvents
    {
        void OnUpdate_Update();
    }

    public interface IFixedUpdateEvents
    {
        void OnFixedUpdate_Update();
    }

    public interface IGameLoopEvents
    {
        void OnGame_ModeSelection(eGameMode i_GameMode);
        void OnGame_Start();
        void OnGame_Reset();
        void OnGame_Pause();
        void OnGame_UnPause();
        void OnGame_Continue();
        void OnGame_OnGamePreOver();
        void OnGame_OnGameOver();
    }

    public interface ILevelEvents
    {
        void OnLevel_Start(LevelData i_LevelData);
        void OnLevel_Complete(LevelData i_LevelData);
        void OnLevel_Fail(LevelData i_LevelData);
    }

    public enum eGameMode
    {
        Default
    }

    public enum eGameState
    {
        None,
        Idle,
        Playing,
        Paused,
        QuitMenuOpened,
        GamePreOver,
        GameOver,
        Finished,
        IsReloading
    }
}
