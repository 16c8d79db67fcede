using UnityEngine;

namespace LorvaTor
{
    /// <summary>
    /// A MonoBehaviour kept once across scenes: the one in the scene, else a new object made for it.
    /// </summary>
    public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T s_Instance = null;

        public static T Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = FindObjectOfType<T>();
                    if (s_Instance == null)
                    {
                        s_Instance = new GameObject(typeof(T).Name).AddComponent<T>();
                    }
                    DontDestroyOnLoad(s_Instance.gameObject);
                }
                return s_Instance;
            }
        }
    }
}
