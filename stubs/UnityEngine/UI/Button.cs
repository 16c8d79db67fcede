// Stand-in for UnityEngine.UI.Button: a clickable UI element; the host invokes onClick.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        [Serializable]
        public class ButtonClickedEvent
        {
            // A plain list, so that Instantiate copies it.
            [SerializeField] private List<UnityAction> m_Listeners = new List<UnityAction>();

            public void AddListener(UnityAction i_Listener)
            {
                m_Listeners.Add(i_Listener);
            }

            // Calls the listeners in the order they were added.
            public void Invoke()
            {
                foreach (UnityAction t_Listener in m_Listeners.ToArray())
                {
                    t_Listener();
                }
            }
        }

        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
        }
    }
}
