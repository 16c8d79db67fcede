// The stand-in's own (Unity has no such class): what the host and the tests use to play the
// engine's part - run a frame, register a scene, make a prefab, set the input, start clean.
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class StandIn
    {
        // One frame: time, pending Start, FixedUpdate, bodies, Update, coroutines, LateUpdate, destroys.
        public static void RunFrame()
        {
            Frame.Run();
        }

        // SceneManager.LoadScene(i_Name) calls i_Build to make the scene's objects.
        public static void RegisterScene(string i_Name, Action i_Build)
        {
            SceneManager.s_Builders[i_Name] = i_Build;
        }

        // Makes a root object an asset: inactive (its components get no messages), unseen by
        // FindObjectOfType, kept by scene loads; Instantiate makes active copies of it. Call it on the
        // new root before adding components, and parent each child before adding its components, so
        // that nothing in the prefab gets Awake.
        public static GameObject MakePrefab(GameObject i_Root)
        {
            i_Root.m_IsPrefab = true;
            i_Root.SetActive(false);
            return i_Root;
        }

        // The pointer at a screen pixel; going from up to down makes GetMouseButtonDown(0) true
        // in the next frame.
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

        // A clean engine: every object goes (with OnDisable and OnDestroy, kept ones and prefabs
        // too), and PlayerPrefs, time, input, the active scene and isEditor start again. Registered
        // scenes stay.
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
            SceneManager.s_ActiveName = string.Empty;
        }
    }
}
