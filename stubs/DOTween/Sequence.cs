// Stand-in for DOTween's (DG.Tweening) Sequence and the DOTween.Sequence() factory: tweens played one after
// another, driven by the sequence. The sequence keeps its own delay, OnUpdate and OnComplete; it plays once.
using System.Collections.Generic;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            Sequence t_Sequence = new Sequence();
            TweenRunner.Add(t_Sequence);
            return t_Sequence;
        }
    }

    public class Sequence : Tween
    {
        private List<Tween> m_Tweens = new List<Tween>();
        private int m_Current;
        private float m_Time;

        internal Sequence()
        {
            m_Ease = Ease.Linear;
        }

        public Sequence Append(Tween i_Tween)
        {
            i_Tween.m_InSequence = true;
            m_Tweens.Add(i_Tween);
            return this;
        }

        public Sequence AppendInterval(float i_Interval)
        {
            return Append(new Tweener(i_Interval));
        }

        internal override float advance(float i_Delta)
        {
            if (!m_IsAlive)
            {
                return 0;
            }

            float t_Left = i_Delta;
            if (m_Time < m_Delay)
            {
                m_Time += i_Delta;
                if (m_Time < m_Delay)
                {
                    return -1;
                }
                t_Left = m_Time - m_Delay;
            }

            while (m_Current < m_Tweens.Count)
            {
                float t_Rest = m_Tweens[m_Current].advance(t_Left);
                if (!m_IsAlive)
                {
                    return 0;
                }
                if (t_Rest < 0)
                {
                    m_OnUpdate?.Invoke();
                    return -1;
                }
                t_Left = t_Rest;
                m_Current++;
            }

            m_OnUpdate?.Invoke();
            if (!m_IsAlive)
            {
                return 0;
            }
            m_IsAlive = false;
            m_OnComplete?.Invoke();
            return t_Left;
        }

        internal override void onKill()
        {
            foreach (Tween t_Tween in m_Tweens)
            {
                t_Tween.Kill(false);
            }
        }
    }
}
