// Stand-in for UnityEngine's Object: a destroyed object compares equal to null.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int s_NextInstanceId = 1;

        private readonly int m_InstanceId;
        internal bool m_IsDestroyed;

        public Object()
        {
            m_InstanceId = s_NextInstanceId++;
        }

        public virtual string name { get; set; } = string.Empty;

        public int GetInstanceID()
        {
            return m_InstanceId;
        }

        private static bool isAlive(Object i_Object)
        {
            return !ReferenceEquals(i_Object, null) && !i_Object.m_IsDestroyed;
        }

        public static bool operator ==(Object i_A, Object i_B)
        {
            if (ReferenceEquals(i_A, null))
            {
                return !isAlive(i_B);
            }
            if (ReferenceEquals(i_B, null))
            {
                return !isAlive(i_A);
            }
            return ReferenceEquals(i_A, i_B);
        }

        public static bool operator !=(Object i_A, Object i_B)
        {
            return !(i_A == i_B);
        }

        public static implicit operator bool(Object i_Object)
        {
            return isAlive(i_Object);
        }

        public override bool Equals(object i_Other)
        {
            return i_Other == null ? m_IsDestroyed : ReferenceEquals(this, i_Other);
        }

        public override int GetHashCode()
        {
            return m_InstanceId;
        }

        public static T Instantiate<T>(T i_Original) where T : Object
        {
            return Cloner.Clone(i_Original, null, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T i_Original, Transform i_Parent) where T : Object
        {
            return Cloner.Clone(i_Original, i_Parent, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T i_Original, Vector3 i_Position, Quaternion i_Rotation, Transform i_Parent) where T : Object
        {
            return Cloner.Clone(i_Original, i_Parent, true, i_Position, i_Rotation);
        }

        // At the end of the frame.
        public static void Destroy(Object i_Object)
        {
            if (!ReferenceEquals(i_Object, null))
            {
                World.s_PendingDestroys.Add(i_Object);
            }
        }

        public static void DestroyImmediate(Object i_Object)
        {
            World.DestroyNow(i_Object);
        }

        // Active objects only (never a prefab).
        public static T FindObjectOfType<T>() where T : Object
        {
            List<T> t_Found = FindAll<T>();
            return t_Found.Count > 0 ? t_Found[0] : null;
        }

        // On a root object, as in Unity.
        public static void DontDestroyOnLoad(Object i_Target)
        {
            // A Component argument throws InvalidCastException here, whereas Unity keeps that
            // component's GameObject; a child object is skipped silently, whereas Unity also
            // warns.
            GameObject t_Object = (GameObject)i_Target;
            if (t_Object.transform.parent == null)
            {
                t_Object.m_IsKeptOnLoad = true;
            }
        }

        // The stand-in's own, in hierarchy order.
        internal static List<T> FindAll<T>() where T : Object
        {
            List<T> t_Found = new List<T>();
            foreach (GameObject t_Object in World.ActiveObjects())
            {
                foreach (Component t_Component in t_Object.m_Components)
                {
                    if (t_Component is T t_Match)
                    {
                        t_Found.Add(t_Match);
                    }
                }
            }
            return t_Found;
        }
    }
}
