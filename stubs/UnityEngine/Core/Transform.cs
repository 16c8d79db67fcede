// Stand-in for UnityEngine's Transform. World position = parent's position + parent's rotation *
// (parent's scale * local position).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Vector3 m_LocalPosition;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;
        internal Transform m_Parent;
        internal List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 position
        {
            get
            {
                if (m_Parent == null)
                {
                    return m_LocalPosition;
                }
                // Ancestor scale is applied per axis, so under rotated and unevenly scaled
                // ancestors this differs from Unity, which multiplies full matrices: with a
                // grandparent scaled (2,1,1), a parent turned 90° about z and a child at local
                // (1,0,0), this gives (0,2,0) where Unity gives (0,1,0).
                return m_Parent.position + m_Parent.rotation * multiply(m_Parent.worldScale, m_LocalPosition);
            }
            set
            {
                if (m_Parent == null)
                {
                    m_LocalPosition = value;
                    return;
                }
                m_LocalPosition = divide(Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position), m_Parent.worldScale);
            }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        // Setting it keeps the world position, rotation and scale.
        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if (ReferenceEquals(value, m_Parent))
                {
                    return;
                }
                Vector3 t_Position = position;
                Quaternion t_Rotation = rotation;
                Vector3 t_Scale = worldScale;
                link(value);
                position = t_Position;
                rotation = t_Rotation;
                m_LocalScale = m_Parent == null ? t_Scale : divide(t_Scale, m_Parent.worldScale);
                World.Refresh(gameObject);
            }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Transform GetChild(int i_Index)
        {
            // An index out of range throws ArgumentOutOfRangeException from the list here, where
            // Unity throws UnityException.
            return m_Children[i_Index];
        }

        // About the object's own axes.
        public void Rotate(Vector3 i_EulerAngles)
        {
            m_LocalRotation = m_LocalRotation * Quaternion.Euler(i_EulerAngles.x, i_EulerAngles.y, i_EulerAngles.z);
        }

        // Under the parent (or to the roots) with no other change.
        internal void link(Transform i_Parent)
        {
            unlink();
            m_Parent = i_Parent;
            if (i_Parent == null)
            {
                World.s_Roots.Add(gameObject);
            }
            else
            {
                i_Parent.m_Children.Add(this);
            }
        }

        internal void unlink()
        {
            if (m_Parent == null)
            {
                World.s_Roots.Remove(gameObject);
            }
            else
            {
                m_Parent.m_Children.Remove(this);
            }
            m_Parent = null;
        }

        // Along the object's own axes, ignoring any skew that rotated parents give.
        internal Vector3 worldScale
        {
            get { return m_Parent == null ? m_LocalScale : multiply(m_Parent.worldScale, m_LocalScale); }
        }

        private static Vector3 multiply(Vector3 i_A, Vector3 i_B)
        {
            return new Vector3(i_A.x * i_B.x, i_A.y * i_B.y, i_A.z * i_B.z);
        }

        // A zero scale gives 0 on that axis.
        private static Vector3 divide(Vector3 i_A, Vector3 i_B)
        {
            return new Vector3(i_B.x == 0 ? 0 : i_A.x / i_B.x, i_B.y == 0 ? 0 : i_A.y / i_B.y, i_B.z == 0 ? 0 : i_A.z / i_B.z);
        }
    }
}
