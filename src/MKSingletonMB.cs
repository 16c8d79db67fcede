/*
 * Singleton base for MonoBehaviours: Instance returns the registered object, else the first one
 * found in the scene, else a new GameObject carrying T, while Awake registers the first object to
 * wake. Nothing keeps it across scene loads unless a subclass calls setDontDestroyOnLoad.
 */
using UnityEngine;

/// Синглтон MonoBehaviour: тот, что в сцене, иначе новый объект
public class MKSingletonMB<T> : MonoBehaviour where T : MKSingletonMB<T>
{
    private static T            s_Instance      ;

    public static T             Instance        {
        get{
            if (s_Instance == null){
                s_Instance = FindObjectOfType<T>();
            }

            if (s_Instance == null){
                s_Instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }

            return s_Instance;
        }
    }

    void Awake() {
        awake();
    }

    /// <summary>
    /// An override that skips base.awake leaves registration to the scene search in Instance.
    /// </summary>
    protected virtual void      awake           ()          {
        if (s_Instance == null){
            s_Instance = (T)this;
        }
    }

    protected void              setDontDestroyOnLoad    ()  {
        DontDestroyOnLoad(gameObject);
    }
}
