// Stand-in for DOTween's (DG.Tweening) TweenCallback, Tween and Tweener; the start value is read after the delay.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal Ease m_Ease = Ease.OutQuad;
        internal float m_Delay;
        internal int m_Loops = 1;
        internal LoopType m_LoopType = LoopType.Restart;
        internal bool m_IsRelative;
        internal TweenCallback m_OnUpdate;
        internal TweenCallback m_OnComplete;
        internal bool m_IsAlive = true;
        internal bool m_InSequence;

        internal Tween()
        {
            TweenRunner.Add(this);
        }

        /// <summary>
        /// The argument is ignored, so nothing jumps to the end value or fires OnComplete;
        /// DOTween's Kill(true) completes the tween first.
        /// </summary>
        public void Kill(bool i_Complete = false)
        {
            if (!m_IsAlive)
            {
                return;
            }
            m_IsAlive = false;
            onKill();
        }

        internal virtual void onKill() { }

        // -1 while it runs, else the time left over after it ended (0 when killed).
        internal abstract float advance(float i_Delta);
    }

    public class Tweener : Tween
    {
        private UnityEngine.Object m_Target;
        private Func<Vector3> m_Getter;
        private Action<Vector3> m_Setter;
        private Vector3 m_EndValue;
        private float m_Duration;
        private float m_Time;
        private bool m_IsStarted;
        private Vector3 m_StartValue;
        private Vector3 m_Change;

        // Values of every kind travel as a Vector3.
        internal Tweener(UnityEngine.Object i_Target, Func<Vector3> i_Getter, Action<Vector3> i_Setter, Vector3 i_EndValue, float i_Duration)
        {
            m_Target = i_Target;
            m_Getter = i_Getter;
            m_Setter = i_Setter;
            m_EndValue = i_EndValue;
            m_Duration = i_Duration;
        }

        // One that only waits.
        internal Tweener(float i_Duration) : this(null, null, null, Vector3.zero, i_Duration)
        {
        }

        internal override float advance(float i_Delta)
        {
            if (!m_IsAlive)
            {
                return 0;
            }
            if (m_Getter != null && m_Target == null)
            {
                // Safe mode: the target was destroyed.
                Kill(false);
                return 0;
            }

            m_Time += i_Delta;
            if (m_Time < m_Delay)
            {
                return -1;
            }
            if (!m_IsStarted)
            {
                m_IsStarted = true;
                if (m_Getter != null)
                {
                    m_StartValue = m_Getter();
                    Vector3 t_End = m_IsRelative ? m_StartValue + m_EndValue : m_EndValue;
                    m_Change = t_End - m_StartValue;
                }
            }

            float t_Played = m_Time - m_Delay;
            bool t_IsComplete = m_Loops >= 0 && t_Played >= m_Duration * m_Loops;
            int t_Loop;
            float t_Progress;
            if (t_IsComplete)
            {
                t_Loop = Math.Max(m_Loops - 1, 0);
                t_Progress = 1;
            }
            else if (m_Duration <= 0)
            {
                t_Loop = 0;
                t_Progress = 1;
            }
            else
            {
                t_Loop = (int)(t_Played / m_Duration);
                t_Progress = (t_Played - t_Loop * m_Duration) / m_Duration;
            }

            if (m_Getter != null)
            {
                apply(t_Loop, t_Progress);
            }
            m_OnUpdate?.Invoke();

            if (!t_IsComplete || !m_IsAlive)
            {
                return m_IsAlive ? -1 : 0;
            }
            m_IsAlive = false;
            m_OnComplete?.Invoke();
            return t_Played - m_Duration * m_Loops;
        }

        private void apply(int i_Loop, float i_Progress)
        {
            Vector3 t_Base = m_StartValue;
            if (m_LoopType == LoopType.Yoyo && i_Loop % 2 == 1)
            {
                i_Progress = 1 - i_Progress;
            }
            else if (m_LoopType == LoopType.Incremental)
            {
                t_Base = m_StartValue + m_Change * i_Loop;
            }
            m_Setter(t_Base + m_Change * ease(m_Ease, i_Progress));
        }

        private static float ease(Ease i_Ease, float i_Time)
        {
            switch (i_Ease)
            {
                case Ease.OutQuad:
                    return i_Time * (2 - i_Time);
                case Ease.InOutSine:
                    return (1 - (float)Math.Cos(Math.PI * i_Time)) / 2;
                default:
                    return i_Time;
            }
        }
    }
}
