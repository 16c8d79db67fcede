/*
 * A static relay for clicks: input code reports a pressed or released GameObject through
 * OnMouse_Down or OnMouse_Up, and each call raises the matching event to all of its subscribers.
 */
using UnityEngine;

namespace LorvaTor
{
    /// <summary>
    /// Passes the clicks on InputBehaviour objects to whoever listens.
    /// </summary>
    public static class InputManager
    {
        public delegate void MouseListener(GameObject i_GameObject);
        /// <summary>
        /// Starting each event from an empty delegate means raising it needs no null check, even
        /// before anyone subscribes.
        /// </summary>
        public static event MouseListener MouseDownListeners = delegate (GameObject a) { };
        public static event MouseListener MouseUpListeners = delegate (GameObject a) { };

        public static void OnMouse_Down(GameObject i_GameObject)
        {
            MouseDownListeners(i_GameObject);
        }

        public static void OnMouse_Up(GameObject i_GameObject)
        {
            MouseUpListeners(i_GameObject);
        }
    }
}
