// Stand-in for UnityEngine's GameObject: its first component is always its Transform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_IsDying;
        internal bool m_IsKeptOnLoad;
        internal bool m_IsPrefab;

        public GameObject(string i_Name)
        {
            name = i_Name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            World.s_Roots.Add(this);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public string tag { get; set; } = "Untagged";

        /// <summary>
        /// Any string is compared as it is, so a tag that is not defined just gives false, whereas
        /// Unity reports an error for it.
        /// </summary>
        public bool CompareTag(string i_Tag)
        {
            return tag == i_Tag;
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                return m_ActiveSelf && !m_IsDying && !m_IsDestroyed
                    && (m_Transform.m_Parent == null || m_Transform.m_Parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool i_IsActive)
        {
            if (m_ActiveSelf != i_IsActive)
            {
                m_ActiveSelf = i_IsActive;
                World.Refresh(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type i_Type)
        {
            foreach (RequireComponent t_Require in i_Type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!m_Components.Exists(t_Component => t_Require.m_Type.IsInstanceOfType(t_Component)))
                {
                    AddComponent(t_Require.m_Type);
                }
            }

            if (typeof(Transform).IsAssignableFrom(i_Type))
            {
                if (i_Type == typeof(RectTransform) && !(m_Transform is RectTransform))
                {
                    replaceTransform(new RectTransform());
                }
                return m_Transform;
            }

            Component t_Component = (Component)Activator.CreateInstance(i_Type, true);
            t_Component.m_GameObject = this;
            m_Components.Add(t_Component);
            if (t_Component is MonoBehaviour t_Behaviour)
            {
                World.Refresh(t_Behaviour);
            }
            return t_Component;
        }

        // The new one takes the old one's place, values, parent and children.
        internal void replaceTransform(Transform i_New)
        {
            Transform t_Old = m_Transform;
            i_New.m_GameObject = this;
            i_New.m_LocalPosition = t_Old.m_LocalPosition;
            i_New.m_LocalRotation = t_Old.m_LocalRotation;
            i_New.m_LocalScale = t_Old.m_LocalScale;
            i_New.m_Parent = t_Old.m_Parent;
            i_New.m_Children = t_Old.m_Children;
            foreach (Transform t_Child in i_New.m_Children)
            {
                t_Child.m_Parent = i_New;
            }
            if (t_Old.m_Parent != null)
            {
                List<Transform> t_Siblings = t_Old.m_Parent.m_Children;
                t_Siblings[t_Siblings.IndexOf(t_Old)] = i_New;
            }
            m_Components[0] = i_New;
            m_Transform = i_New;
            t_Old.m_IsDestroyed = true;
        }

        public T GetComponent<T>()
        {
            foreach (Component t_Component in m_Components)
            {
                if (t_Component is T t_Match)
                {
                    return t_Match;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> t_Found = new List<T>();
            foreach (Component t_Component in m_Components)
            {
                if (t_Component is T t_Match)
                {
                    t_Found.Add(t_Match);
                }
            }
            return t_Found.ToArray();
        }

        // Any visibility; an inactive object gets nothing.
        public void SendMessage(string i_MethodName, object i_Value)
        {
            // A message with no receiver is not an error here, whereas Unity's SendMessage reports
            // one by default.
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component t_Component in m_Components.ToArray())
            {
                if (t_Component is MonoBehaviour t_Behaviour && !t_Behaviour.m_IsDestroyed)
                {
                    Messages.Send(t_Behaviour, i_MethodName, i_Value);
                }
            }
        }
    }
}
