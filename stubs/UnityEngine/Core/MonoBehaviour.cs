// Stand-in for UnityEngine's MonoBehaviour, Coroutine and WaitForSeconds.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Instantiate never copies the fields declared here.
        internal bool m_IsAwake;
        internal bool m_IsStarted;
        internal bool m_IsLive;
        internal List<Coroutine> m_Coroutines = new List<Coroutine>();

        // Runs at once up to the first yield; an inactive object starts nothing.
        public Coroutine StartCoroutine(IEnumerator i_Routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                return null;
            }
            Coroutine t_Coroutine = new Coroutine(this, i_Routine);
            m_Coroutines.Add(t_Coroutine);
            Frame.s_Coroutines.Add(t_Coroutine);
            Frame.Advance(t_Coroutine);
            return t_Coroutine;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine t_Coroutine in m_Coroutines)
            {
                t_Coroutine.m_IsDone = true;
            }
            m_Coroutines.Clear();
        }
    }

    public sealed class WaitForSeconds
    {
        internal float m_Seconds;

        public WaitForSeconds(float i_Seconds)
        {
            m_Seconds = i_Seconds;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal bool m_IsDone;
        // It goes on once this frame and time are reached.
        internal int m_ResumeFrame;
        internal double m_ResumeTime;

        internal Coroutine(MonoBehaviour i_Owner, IEnumerator i_Routine)
        {
            m_Owner = i_Owner;
            m_Routine = i_Routine;
        }
    }
}
