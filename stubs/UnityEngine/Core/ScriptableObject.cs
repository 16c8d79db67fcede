// Stand-in for UnityEngine's ScriptableObject: a data asset, made with CreateInstance or read by
// Resources.Load.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }
}
