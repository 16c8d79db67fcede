// Stand-in for UnityEngine's Component and Behaviour.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_IsDying;

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject.transform; }
        }

        public override string name
        {
            get { return m_GameObject.name; }
            set { m_GameObject.name = value; }
        }

        public bool CompareTag(string i_Tag)
        {
            return m_GameObject.CompareTag(i_Tag);
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return m_GameObject.GetComponents<T>();
        }

        // Breadth first (Unity goes depth first).
        public T[] GetComponentsInChildren<T>(bool i_IncludeInactive)
        {
            List<T> t_Found = new List<T>();
            foreach (GameObject t_Object in World.Subtree(m_GameObject))
            {
                if (i_IncludeInactive || t_Object.activeInHierarchy)
                {
                    t_Found.AddRange(t_Object.GetComponents<T>());
                }
            }
            return t_Found.ToArray();
        }
    }

    public class Behaviour : Component
    {
        [SerializeField] private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    if (this is MonoBehaviour t_Behaviour && m_GameObject != null)
                    {
                        World.Refresh(t_Behaviour);
                    }
                }
            }
        }
    }
}
