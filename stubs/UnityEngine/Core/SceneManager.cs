// Stand-in for UnityEngine.SceneManagement: LoadScene destroys what is neither kept nor a prefab,
// then runs the code registered with StandIn.RegisterScene.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string i_Name)
        {
            name = i_Name;
        }

        public string name { get; }

        // Not prefabs nor kept ones (Unity puts those in a scene of their own).
        public GameObject[] GetRootGameObjects()
        {
            return World.s_Roots.FindAll(t_Root => !t_Root.m_IsKeptOnLoad && !t_Root.m_IsPrefab && !t_Root.m_IsDestroyed).ToArray();
        }
    }

    public static class SceneManager
    {
        internal static Dictionary<string, Action> s_Builders = new Dictionary<string, Action>();
        internal static string s_ActiveName = string.Empty;

        public static Scene GetActiveScene()
        {
            return new Scene(s_ActiveName);
        }

        // At once.
        public static void LoadScene(string i_Name)
        {
            World.DestroyRoots(t_Root => !t_Root.m_IsKeptOnLoad && !t_Root.m_IsPrefab);
            s_ActiveName = i_Name;
            s_Builders[i_Name]();
        }
    }
}
