// Stand-in for DOTween's (DG.Tweening) Sequence: it plays once, with no delay or OnUpdate of its own.
using System.Collections.Generic;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }

    public class Sequence : Tween
    {
        private List<Tween> m_Tweens = new List<Tween>();
        private int m_Current;

        internal Sequence()
        {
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

        /// <summary>
        /// The sequence's own ease is never read here; DOTween applies a Sequence's ease over its
        /// whole timeline.
        /// </summary>
        internal override float advance(float i_Delta)
        {
            float t_Left = i_Delta;
            while (m_IsAlive && m_Current < m_Tweens.Count)
            {
                t_Left = m_Tweens[m_Current].advance(t_Left);
                if (t_Left < 0)
                {
                    return -1;
                }
                m_Current++;
            }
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
