// Stand-in for UnityEngine's Input and KeyCode, as StandIn sets them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        R = 114
    }

    public static class Input
    {
        internal static Vector3 s_MousePosition;
        internal static bool s_IsMouseHeld;
        internal static bool s_IsPressWaiting;
        private static bool s_IsPressedThisFrame;
        internal static HashSet<KeyCode> s_KeysWaiting = new HashSet<KeyCode>();
        private static HashSet<KeyCode> s_KeysThisFrame = new HashSet<KeyCode>();

        public static Vector3 mousePosition
        {
            get { return s_MousePosition; }
        }

        // No touch screen.
        public static int touchCount
        {
            get { return 0; }
        }

        // Only button 0.
        public static bool GetMouseButton(int i_Button)
        {
            return i_Button == 0 && s_IsMouseHeld;
        }

        /// <summary>
        /// Only button 0 is reported here too, whereas Unity also reports the other mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int i_Button)
        {
            return i_Button == 0 && s_IsPressedThisFrame;
        }

        public static bool GetKeyDown(KeyCode i_Key)
        {
            return s_KeysThisFrame.Contains(i_Key);
        }

        // What happened since the last frame.
        internal static void BeginFrame()
        {
            s_IsPressedThisFrame = s_IsPressWaiting;
            s_IsPressWaiting = false;
            s_KeysThisFrame = s_KeysWaiting;
            s_KeysWaiting = new HashSet<KeyCode>();
        }

        internal static void Clear()
        {
            s_MousePosition = Vector3.zero;
            s_IsMouseHeld = false;
            s_IsPressWaiting = false;
            s_IsPressedThisFrame = false;
            s_KeysWaiting.Clear();
            s_KeysThisFrame.Clear();
        }
    }
}
