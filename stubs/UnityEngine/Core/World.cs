// The stand-in's own: the scene's objects and their life cycle (Awake, OnEnable, OnDisable, OnDestroy).
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class World
    {
        // Prefabs and kept ones included, in creation order.
        internal static List<GameObject> s_Roots = new List<GameObject>();
        internal static List<MonoBehaviour> s_PendingStarts = new List<MonoBehaviour>();
        internal static List<Object> s_PendingDestroys = new List<Object>();

        // In hierarchy order.
        internal static List<GameObject> ActiveObjects()
        {
            List<GameObject> t_Objects = new List<GameObject>();
            foreach (GameObject t_Root in s_Roots.ToArray())
            {
                addActive(t_Root, t_Objects);
            }
            return t_Objects;
        }

        private static void addActive(GameObject i_Object, List<GameObject> i_Objects)
        {
            if (i_Object.m_ActiveSelf && !i_Object.m_IsDying && !i_Object.m_IsDestroyed)
            {
                i_Objects.Add(i_Object);
                foreach (Transform t_Child in i_Object.transform.m_Children)
                {
                    addActive(t_Child.gameObject, i_Objects);
                }
            }
        }

        internal static List<GameObject> Subtree(GameObject i_Object)
        {
            List<GameObject> t_Objects = new List<GameObject> { i_Object };
            for (int i = 0; i < t_Objects.Count; i++)
            {
                foreach (Transform t_Child in t_Objects[i].transform.m_Children)
                {
                    t_Objects.Add(t_Child.gameObject);
                }
            }
            return t_Objects;
        }

        internal static void Refresh(GameObject i_Object)
        {
            foreach (Component t_Component in i_Object.m_Components.ToArray())
            {
                if (t_Component is MonoBehaviour t_Behaviour)
                {
                    Refresh(t_Behaviour);
                }
            }
            foreach (Transform t_Child in i_Object.transform.m_Children.ToArray())
            {
                Refresh(t_Child.gameObject);
            }
        }

        // Awake once first active; OnEnable when enabled on an active object, OnDisable when no longer.
        internal static void Refresh(MonoBehaviour i_Behaviour)
        {
            if (i_Behaviour.m_IsDestroyed)
            {
                return;
            }
            if (!i_Behaviour.gameObject.activeInHierarchy)
            {
                if (i_Behaviour.m_IsLive)
                {
                    i_Behaviour.m_IsLive = false;
                    Messages.Send(i_Behaviour, "OnDisable");
                }
                i_Behaviour.StopAllCoroutines();
                return;
            }
            if (!i_Behaviour.m_IsAwake && !i_Behaviour.m_IsDying)
            {
                i_Behaviour.m_IsAwake = true;
                Messages.Send(i_Behaviour, "Awake");
            }
            bool t_ShouldLive = i_Behaviour.enabled && !i_Behaviour.m_IsDying && !i_Behaviour.m_IsDestroyed
                && i_Behaviour.gameObject.activeInHierarchy;
            if (t_ShouldLive && !i_Behaviour.m_IsLive)
            {
                i_Behaviour.m_IsLive = true;
                Messages.Send(i_Behaviour, "OnEnable");
                if (!i_Behaviour.m_IsStarted)
                {
                    s_PendingStarts.Add(i_Behaviour);
                }
            }
            else if (!t_ShouldLive && i_Behaviour.m_IsLive)
            {
                i_Behaviour.m_IsLive = false;
                Messages.Send(i_Behaviour, "OnDisable");
            }
        }

        internal static void DestroyNow(Object i_Object)
        {
            if (i_Object is GameObject t_Object)
            {
                destroyObject(t_Object);
            }
            else if (i_Object is Component t_Component && !(t_Component is Transform))
            {
                // Destroying a Transform does nothing here and gives no message, where Unity logs
                // an error.
                destroyComponent(t_Component);
            }
        }

        // OnDisable, then OnDestroy (for those that had Awake), children too.
        private static void destroyObject(GameObject i_Object)
        {
            if (i_Object.m_IsDestroyed || i_Object.m_IsDying)
            {
                return;
            }
            List<GameObject> t_Objects = Subtree(i_Object);
            foreach (GameObject t_Object in t_Objects)
            {
                t_Object.m_IsDying = true;
            }
            Refresh(i_Object);
            foreach (GameObject t_Object in t_Objects)
            {
                foreach (Component t_Component in t_Object.m_Components.ToArray())
                {
                    if (t_Component is MonoBehaviour t_Behaviour && t_Behaviour.m_IsAwake)
                    {
                        Messages.Send(t_Behaviour, "OnDestroy");
                    }
                }
            }
            foreach (GameObject t_Object in t_Objects)
            {
                foreach (Component t_Component in t_Object.m_Components)
                {
                    t_Component.m_IsDestroyed = true;
                }
                t_Object.m_IsDestroyed = true;
            }
            i_Object.transform.unlink();
        }

        private static void destroyComponent(Component i_Component)
        {
            if (i_Component.m_IsDestroyed || i_Component.m_IsDying)
            {
                return;
            }
            i_Component.m_IsDying = true;
            if (i_Component is MonoBehaviour t_Behaviour)
            {
                Refresh(t_Behaviour);
                t_Behaviour.StopAllCoroutines();
                if (t_Behaviour.m_IsAwake)
                {
                    Messages.Send(t_Behaviour, "OnDestroy");
                }
            }
            i_Component.gameObject.m_Components.Remove(i_Component);
            i_Component.m_IsDestroyed = true;
        }

        // Also what OnDestroy asks for meanwhile.
        internal static void FlushDestroys()
        {
            while (s_PendingDestroys.Count > 0)
            {
                Object[] t_Objects = s_PendingDestroys.ToArray();
                s_PendingDestroys.Clear();
                foreach (Object t_Object in t_Objects)
                {
                    DestroyNow(t_Object);
                }
            }
        }

        // OnDestroy may make new objects, so it goes round a few times.
        internal static void DestroyRoots(System.Predicate<GameObject> i_Filter)
        {
            for (int t_Round = 0; t_Round < 10; t_Round++)
            {
                List<GameObject> t_Roots = s_Roots.FindAll(i_Filter);
                if (t_Roots.Count == 0)
                {
                    return;
                }
                foreach (GameObject t_Root in t_Roots)
                {
                    destroyObject(t_Root);
                }
            }
        }
    }
}
