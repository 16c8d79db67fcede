// Stand-in for UnityEngine.UI.Button: the host invokes onClick.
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

            /// <summary>
            /// Unity's Instantiate drops listeners added this way, which are not serialized; this
            /// stub keeps them.
            /// </summary>
            public void AddListener(UnityAction i_Listener)
            {
                m_Listeners.Add(i_Listener);
            }

            public void Invoke()
            {
                foreach (UnityAction t_Listener in m_Listeners.ToArray())
                {
                    t_Listener();
                }
            }
        }

        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public bool interactable { get; set; } = true;

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
        }
    }
}
