// The stand-in's own: one frame of Unity's player loop, and the coroutines that it moves on.
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Frame
    {
        internal static List<Coroutine> s_Coroutines = new List<Coroutine>();

        internal static void Run()
        {
            Time.s_FrameCount++;
            // Each frame adds a fixed 1/60 second here, whereas Unity's frame time varies from
            // frame to frame.
            Time.s_Time += 1.0 / 60;
            Input.BeginFrame();

            MonoBehaviour[] t_Starts = World.s_PendingStarts.ToArray();
            World.s_PendingStarts.Clear();
            foreach (MonoBehaviour t_Behaviour in t_Starts)
            {
                if (!t_Behaviour.m_IsStarted && t_Behaviour.m_IsLive && !t_Behaviour.m_IsDestroyed)
                {
                    start(t_Behaviour);
                }
            }

            // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more
            // times per frame to keep a fixed time step.
            broadcast("FixedUpdate");
            foreach (Rigidbody2D t_Body in Object.FindAll<Rigidbody2D>())
            {
                if (!t_Body.m_IsDestroyed)
                {
                    t_Body.Step(Time.deltaTime);
                }
            }
            broadcast("Update");
            stepCoroutines();
            broadcast("LateUpdate");
            World.FlushDestroys();
        }

        private static void start(MonoBehaviour i_Behaviour)
        {
            i_Behaviour.m_IsStarted = true;
            Messages.Send(i_Behaviour, "Start");
        }

        // Start first to one that has not had it.
        private static void broadcast(string i_Name)
        {
            List<MonoBehaviour> t_Behaviours = new List<MonoBehaviour>();
            foreach (GameObject t_Object in World.ActiveObjects())
            {
                foreach (Component t_Component in t_Object.m_Components)
                {
                    if (t_Component is MonoBehaviour t_Behaviour && Messages.Find(t_Behaviour.GetType(), i_Name) != null)
                    {
                        t_Behaviours.Add(t_Behaviour);
                    }
                }
            }
            foreach (MonoBehaviour t_Behaviour in t_Behaviours)
            {
                if (t_Behaviour.m_IsLive && !t_Behaviour.m_IsDestroyed && !t_Behaviour.m_IsStarted)
                {
                    start(t_Behaviour);
                }
                if (t_Behaviour.m_IsLive && !t_Behaviour.m_IsDestroyed)
                {
                    Messages.Send(t_Behaviour, i_Name);
                }
            }
        }

        private static void stepCoroutines()
        {
            foreach (Coroutine t_Coroutine in s_Coroutines.ToArray())
            {
                if (!t_Coroutine.m_IsDone && Time.s_FrameCount >= t_Coroutine.m_ResumeFrame
                    && Time.s_Time + 1e-6 >= t_Coroutine.m_ResumeTime)
                {
                    Advance(t_Coroutine);
                }
            }
            s_Coroutines.RemoveAll(t_Coroutine => t_Coroutine.m_IsDone);
        }

        // To its next yield: WaitForSeconds waits that long, anything else a frame.
        internal static void Advance(Coroutine i_Coroutine)
        {
            MonoBehaviour t_Owner = i_Coroutine.m_Owner;
            if (t_Owner.m_IsDestroyed || !t_Owner.gameObject.activeInHierarchy || !i_Coroutine.m_Routine.MoveNext())
            {
                i_Coroutine.m_IsDone = true;
                t_Owner.m_Coroutines.Remove(i_Coroutine);
                return;
            }
            if (i_Coroutine.m_IsDone)
            {
                return;
            }
            i_Coroutine.m_ResumeFrame = Time.s_FrameCount + 1;
            i_Coroutine.m_ResumeTime = 0;
            if (i_Coroutine.m_Routine.Current is WaitForSeconds t_Wait)
            {
                i_Coroutine.m_ResumeTime = Time.s_Time + t_Wait.m_Seconds;
            }
        }
    }
}
