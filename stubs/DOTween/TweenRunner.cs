// Stand-in for DOTween's hidden updater, kept across scenes.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal class TweenRunner : MonoBehaviour
    {
        private static TweenRunner s_Instance;
        private static List<Tween> s_Tweens = new List<Tween>();

        internal static void Add(Tween i_Tween)
        {
            if (s_Instance == null)
            {
                // None yet, or destroyed by StandIn.Reset.
                s_Tweens.Clear();
                GameObject t_Object = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(t_Object);
                s_Instance = t_Object.AddComponent<TweenRunner>();
            }
            s_Tweens.Add(i_Tween);
        }

        private void Update()
        {
            // A callback may kill or start tweens.
            Tween[] t_Tweens = s_Tweens.ToArray();
            float t_Delta = Time.deltaTime;
            foreach (Tween t_Tween in t_Tweens)
            {
                if (t_Tween.m_IsAlive && !t_Tween.m_InSequence)
                {
                    t_Tween.advance(t_Delta);
                }
            }
            s_Tweens.RemoveAll(t_Tween => !t_Tween.m_IsAlive || t_Tween.m_InSequence);
        }
    }
}
