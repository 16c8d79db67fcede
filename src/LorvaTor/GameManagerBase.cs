/*
 * Holds the game's mode, state and continue count, and moves the state through a fixed set of
 * transitions as game and level events arrive. Most IGameLoopEvents handlers update GameState
 * first and then forward the same event to LifeCycleManager.Instance, so listeners read the new
 * state. Session attempt counters in StorageManager.StorageData are reset on start and raised on
 * game over. The quit menu reuses the pause path. The core loop hooks are empty virtuals for
 * subclasses, except Awake, which resets the state and the continue count.
 */
using UnityEngine;

using LorvaTor;

namespace LorvaTor
{
    public class GameManagerBase : LifeCycleAttacher, IGameLoopEvents, ILevelEvents, ICoreLoopEvents, IUpdateEvents, IFixedUpdateEvents
    {
        #region Fields
        [Sirenix.OdinInspector.ReadOnly()]
        public eGameMode GameMode = eGameMode.Default;

        [Sirenix.OdinInspector.ReadOnly()]
        public eGameState GameState = eGameState.None;

        /// <summary>
        /// Number of continues taken since the last Awake or reset; only OnGame_Continue coming
        /// from GamePreOver raises it.
        /// </summary>
        [Sirenix.OdinInspector.ReadOnly()]
        public int CurrContinuesAmount = 0;
        #endregion // Fields

        protected override int GetExecutionOrder()
        {
            return -2800;
        }

        #region Public methods
        /// <summary>
        /// For Android and Electron platforms when using the software hardware back or exit button (on PC -> triggered using AltF4)
        /// This call is to be used when quit menu should appear instead of application quiting
        /// </summary>
        public void OnQuitMenuOpen()
        {
            if (GameManager.GameState != eGameState.Playing) {
                return;
            }

            // Pause must run first because OnGame_Pause only moves Playing to Paused. The state is
            // then overwritten with QuitMenuOpened, so OnQuitMenuClose can tell the quit menu
            // apart from an ordinary pause.
            OnGame_Pause();
            GameState = eGameState.QuitMenuOpened;
        }

        public void OnQuitMenuClose()
        {
            // Closing from any other state does nothing. OnGame_UnPause accepts QuitMenuOpened and
            // returns it to Playing.
            if (GameState == eGameState.QuitMenuOpened) {
                OnGame_UnPause();
            }
        }

        public virtual void RestartGame()
        {
            GameState = eGameState.IsReloading;
            GameSceneManager.ReloadMainScene();
        }
        #endregion // Public methods

        #region CoreLoopLifeCycle
        public virtual void OnCoreLoop_Awake()
        {
            GameState = eGameState.Idle;
            CurrContinuesAmount = 0;
        }

        public virtual void OnCoreLoop_Start() { }

        public virtual void OnUpdate_Update() { }

        public virtual void OnFixedUpdate_Update() { }

        public virtual void OnCoreLoop_End() { }
        #endregion // LifeCycle

        #region IGameLoopEvents
        public virtual void OnGame_ModeSelection(eGameMode i_GameMode)
        {
            GameMode = i_GameMode;
            LifeCycleManager.Instance.OnGame_ModeSelection(i_GameMode);
        }

        public virtual void OnGame_Start()
        {
            StorageManager.StorageData.SessionAttempts = 0;
            GameState = eGameState.Playing;
            LifeCycleManager.Instance.OnGame_Start();
        }

        public virtual void OnGame_Reset()
        {
            GameState = eGameState.Idle;
            LifeCycleManager.Instance.OnGame_Reset();
            // Cleared after notifying, so listeners of OnGame_Reset still read the old continue
            // count.
            CurrContinuesAmount = 0;
        }

        public virtual void OnGame_Pause()
        {
            if (GameState == eGameState.Playing) {
                GameState = eGameState.Paused;
            }
            // Listeners are notified even when the state was not Playing and so did not change.
            LifeCycleManager.Instance.OnGame_Pause();
        }

        public virtual void OnGame_UnPause()
        {
            if (GameState == eGameState.Paused || GameState == eGameState.QuitMenuOpened) {
                GameState = eGameState.Playing;
            }
            LifeCycleManager.Instance.OnGame_UnPause();
        }

        public virtual void OnGame_Continue()
        {
            // Only a continue from GamePreOver is counted. Two pre-overs each followed by a
            // continue give CurrContinuesAmount 2, while a continue from Paused sets Playing
            // without counting.
            if (GameState == eGameState.GamePreOver) {
                CurrContinuesAmount++;
            }
            GameState = eGameState.Playing;
            LifeCycleManager.Instance.OnGame_Continue();
        }

        public virtual void OnGame_OnGamePreOver()
        {
            GameState = eGameState.GamePreOver;
            LifeCycleManager.Instance.OnGame_OnGamePreOver();
        }

        public virtual void OnGame_OnGameOver()
        {
            // SessionAttempts restarts at 0 in OnGame_Start, so a start followed by one game over
            // leaves it at 1. TotalSessionAttempts is never reset here and keeps growing across
            // starts.
            StorageManager.StorageData.SessionAttempts++;
            StorageManager.StorageData.TotalSessionAttempts++;
            GameState = eGameState.GameOver;
            LifeCycleManager.Instance.OnGame_OnGameOver();
        }
        #endregion // IGameLoopEvents

        #region ILevelEvents
        public virtual void OnLevel_Start(LevelData i_LevelData)
        { }

        public virtual void OnLevel_Complete(LevelData i_LevelData)
        {
            // Marks the level finished without forwarding anything to LifeCycleManager.
            GameState = eGameState.Finished;
        }

        public virtual void OnLevel_Fail(LevelData i_LevelData)
        { }
        #endregion // ILevelEvents
    }
}
