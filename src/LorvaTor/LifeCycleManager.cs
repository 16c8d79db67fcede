/*
 * Keeps the attachers in a list sorted by ExecutionOrder and drives them: Attach inserts an
 * attacher and fires its init and awake callbacks at once, Start and Detach fire the start and end
 * callbacks, and Unity's Update and FixedUpdate pass each frame to those that implement the update
 * interfaces. Game-loop calls made on the manager are relayed to every attacher implementing
 * IGameLoopEvents except GameManagerBase. Each loop walks a snapshot array, so a callback may
 * attach or detach without invalidating the loop, though one detached mid-pass still gets that
 * pass's call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LorvaTor
{
    /// <summary>
    /// Runs the attachers' life cycle in execution order and forwards the game flow events to them.
    /// </summary>
    public class LifeCycleManager : Singleton<LifeCycleManager>, IGameLoopEvents
    {
        private List<LifeCycleAttacher> m_Attachers = new List<LifeCycleAttacher>();

        public void Attach(LifeCycleAttacher i_Attacher)
        {
            int t_Index = 0;
            // Steps past every equal order, so ties keep arrival order: with orders [0, 5, 5, 9],
            // a new 5 goes in at index 3, after both fives.
            while (t_Index < m_Attachers.Count && m_Attachers[t_Index].ExecutionOrder <= i_Attacher.ExecutionOrder)
            {
                t_Index++;
            }
            m_Attachers.Insert(t_Index, i_Attacher);

            (i_Attacher as IInitializationEvents)?.OnInit_AppLaunch();
            (i_Attacher as IInitializationEvents)?.OnInit_Init();
            (i_Attacher as ICoreLoopEvents)?.OnCoreLoop_Awake();
        }

        public void Start(LifeCycleAttacher i_Attacher)
        {
            (i_Attacher as ICoreLoopEvents)?.OnCoreLoop_Start();
        }

        public void Detach(LifeCycleAttacher i_Attacher)
        {
            // Removed before OnCoreLoop_End runs, so later update passes and relayed game-loop
            // calls no longer reach it.
            m_Attachers.Remove(i_Attacher);
            (i_Attacher as ICoreLoopEvents)?.OnCoreLoop_End();
        }

        private void Update()
        {
            foreach (LifeCycleAttacher t_Attacher in m_Attachers.ToArray())
            {
                (t_Attacher as IUpdateEvents)?.OnUpdate_Update();
            }
        }

        private void FixedUpdate()
        {
            foreach (LifeCycleAttacher t_Attacher in m_Attachers.ToArray())
            {
                (t_Attacher as IFixedUpdateEvents)?.OnFixedUpdate_Update();
            }
        }

        /// <summary>
        /// The GameManagerBase sends these events, so it is left out of those it hears.
        /// </summary>
        private void forward(System.Action<IGameLoopEvents> i_Event)
        {
            foreach (LifeCycleAttacher t_Attacher in m_Attachers.ToArray())
            {
                if (t_Attacher is IGameLoopEvents t_Events && !(t_Attacher is GameManagerBase))
                {
                    i_Event(t_Events);
                }
            }
        }

        public void OnGame_ModeSelection(eGameMode i_GameMode) { forward(t => t.OnGame_ModeSelection(i_GameMode)); }
        public void OnGame_Start() { forward(t => t.OnGame_Start()); }
        public void OnGame_Reset() { forward(t => t.OnGame_Reset()); }
        public void OnGame_Pause() { forward(t => t.OnGame_Pause()); }
        public void OnGame_UnPause() { forward(t => t.OnGame_UnPause()); }
        public void OnGame_Continue() { forward(t => t.OnGame_Continue()); }
        public void OnGame_OnGamePreOver() { forward(t => t.OnGame_OnGamePreOver()); }
        public void OnGame_OnGameOver() { forward(t => t.OnGame_OnGameOver()); }
    }
}
