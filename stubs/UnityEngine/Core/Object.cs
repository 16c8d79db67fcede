// Stand-in for UnityEngine's Object: the base of everything the engine owns. A destroyed object
// compares equal to null; Instantiate copies a hierarchy, Destroy removes one at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private static int s_NextInstanceId = 1;

        private readonly int m_InstanceId;
        private string m_Name = string.Empty;
        internal bool m_IsDestroyed;

        public Object()
        {
            m_InstanceId = s_NextInstanceId++;
        }

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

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
            if (ReferenceEquals(i_A, i_B))
            {
                return true;
            }
            if (ReferenceEquals(i_A, null))
            {
                return !isAlive(i_B);
            }
            if (ReferenceEquals(i_B, null))
            {
                return !isAlive(i_A);
            }
            return false;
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

        // Takes effect at the end of the frame.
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

        // Active objects of the scene only (so never a prefab), in hierarchy order.
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject t_Object in World.ActiveObjects())
            {
                if (t_Object is T t_Found)
                {
                    return t_Found;
                }
                foreach (Component t_Component in t_Object.m_Components)
                {
                    if (t_Component is T t_FoundComponent)
                    {
                        return t_FoundComponent;
                    }
                }
            }
            return null;
        }

        // Works on a root object (or a component of one), as in Unity.
        public static void DontDestroyOnLoad(Object i_Target)
        {
            GameObject t_Object = i_Target as GameObject;
            if (i_Target is Component t_Component)
            {
                t_Object = t_Component.gameObject;
            }
            if (t_Object != null && t_Object.transform.parent == null)
            {
                t_Object.m_IsKeptOnLoad = true;
            }
        }

        // The stand-in's own: the components of type T on the active objects of the scene
        // (those kept by DontDestroyOnLoad too, never prefabs), in hierarchy order.
        internal static List<T> FindAll<T>() where T : Component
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
