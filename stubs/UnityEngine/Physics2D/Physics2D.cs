// Stand-in for UnityEngine.Physics2D and RaycastHit2D.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct RaycastHit2D
    {
        internal float m_Distance;

        internal RaycastHit2D(Collider2D i_Collider, Vector2 i_Point, float i_Distance)
        {
            collider = i_Collider;
            point = i_Point;
            m_Distance = i_Distance;
        }

        public Collider2D collider { get; }
        public Vector2 point { get; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Read-only and fixed here; Unity's gravity can be set.
        /// </summary>
        public static Vector2 gravity { get; } = new Vector2(0, -9.81f);

        // Enabled circles, nearest first; the radius scales with x. A ray from inside hits at distance 0.
        public static RaycastHit2D[] RaycastAll(Vector2 i_Origin, Vector2 i_Direction, float i_Distance)
        {
            List<RaycastHit2D> t_Hits = new List<RaycastHit2D>();
            Vector2 t_Direction = i_Direction.normalized;
            if (t_Direction == Vector2.zero)
            {
                return t_Hits.ToArray();
            }

            foreach (CircleCollider2D t_Circle in Object.FindAll<CircleCollider2D>())
            {
                if (!t_Circle.enabled)
                {
                    continue;
                }

                // Offset added as is; Unity rotates and scales it with the transform.
                Vector2 t_Centre = (Vector2)t_Circle.transform.position + t_Circle.offset;
                // Unity uses the larger absolute world x or y scale instead.
                float t_Radius = t_Circle.radius * Math.Abs(t_Circle.transform.localScale.x);
                Vector2 t_ToCentre = t_Centre - i_Origin;
                float t_Along = t_ToCentre.x * t_Direction.x + t_ToCentre.y * t_Direction.y;
                float t_Across = t_ToCentre.sqrMagnitude - t_Along * t_Along;
                float t_HalfChord = t_Radius * t_Radius - t_Across;
                if (t_HalfChord < 0)
                {
                    continue;
                }

                float t_Entry = t_ToCentre.sqrMagnitude <= t_Radius * t_Radius ? 0 : t_Along - (float)Math.Sqrt(t_HalfChord);
                if (t_Entry >= 0 && t_Entry <= i_Distance)
                {
                    t_Hits.Add(new RaycastHit2D(t_Circle, i_Origin + t_Direction * t_Entry, t_Entry));
                }
            }

            // Stable: equal distances keep the hierarchy order.
            return t_Hits.OrderBy(i_Hit => i_Hit.m_Distance).ToArray();
        }
    }
}
