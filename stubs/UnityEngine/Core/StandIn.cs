// The stand-in's own: what the host and the tests use to play the engine's part.
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class StandIn
    {
        public static void RunFrame()
        {
            Frame.Run();
        }

        public static void RegisterScene(string i_Name, Action i_Build)
        {
            SceneManager.s_Builders[i_Name] = i_Build;
        }

        // Makes a root inactive and kept by scene loads; Instantiate makes active copies. Call it before
        // adding components, and parent each child before adding its own, so that nothing gets Awake.
        public static GameObject MakePrefab(GameObject i_Root)
        {
            i_Root.m_IsPrefab = true;
            i_Root.SetActive(false);
            return i_Root;
        }

        // At a screen pixel; going down makes GetMouseButtonDown(0) true in the next frame.
        public static void SetMouse(Vector3 i_ScreenPosition, bool i_IsDown)
        {
            if (i_IsDown && !Input.s_IsMouseHeld)
            {
                Input.s_IsPressWaiting = true;
            }
            Input.s_MousePosition = i_ScreenPosition;
            Input.s_IsMouseHeld = i_IsDown;
        }

        // GetKeyDown(i_Key) is true in the next frame.
        public static void PressKey(KeyCode i_Key)
        {
            Input.s_KeysWaiting.Add(i_Key);
        }

        // Every object goes, and all state starts again except the registered scenes.
        public static void Reset()
        {
            World.DestroyRoots(t_Root => true);
            World.s_Roots.Clear();
            World.s_PendingStarts.Clear();
            World.s_PendingDestroys.Clear();
            Frame.s_Coroutines.Clear();
            PlayerPrefs.DeleteAll();
            Time.s_Time = 0;
            Time.s_FrameCount = 0;
            Input.Clear();
            Application.isEditor = false;
            Advertisements.Advertisement.isInitialized = false;
            SceneManager.s_ActiveName = string.Empty;
        }
    }
}
