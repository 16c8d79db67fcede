// Stand-in for UnityEngine.SceneManagement: loading a scene destroys every object that is neither
// kept (DontDestroyOnLoad) nor a prefab, then builds the scene with the code the host registered
// for its name (StandIn.RegisterScene).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        private string m_Name;

        internal Scene(string i_Name)
        {
            m_Name = i_Name;
        }

        public string name
        {
            get { return m_Name; }
        }

        // The scene's objects without a parent, in order; not prefabs, not those kept by
        // DontDestroyOnLoad (Unity moves them to a scene of their own).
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

        // At once, with OnDisable and OnDestroy on what goes.
        public static void LoadScene(string i_Name)
        {
            if (!s_Builders.TryGetValue(i_Name, out Action t_Build))
            {
                throw new ArgumentException("Scene '" + i_Name + "' was not registered with StandIn.RegisterScene.");
            }
            World.DestroyRoots(t_Root => !t_Root.m_IsKeptOnLoad && !t_Root.m_IsPrefab);
            s_ActiveName = i_Name;
            t_Build();
        }
    }
}
