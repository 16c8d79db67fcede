// The stand-in's own: a MonoBehaviour's messages by name on its class and bases, any visibility.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        private const BindingFlags k_Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // Null when the class has no such method.
        private static Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type i_Type, string i_Name)
        {
            if (s_Methods.TryGetValue((i_Type, i_Name), out MethodInfo t_Found))
            {
                return t_Found;
            }
            for (Type t_Type = i_Type; t_Found == null && t_Type != typeof(MonoBehaviour); t_Type = t_Type.BaseType)
            {
                t_Found = Array.Find(t_Type.GetMethods(k_Declared), t_Method => t_Method.Name == i_Name && t_Method.GetParameters().Length <= 1);
            }
            s_Methods[(i_Type, i_Name)] = t_Found;
            return t_Found;
        }

        // Exceptions come out unwrapped.
        internal static void Send(MonoBehaviour i_Behaviour, string i_Name, object i_Value = null)
        {
            MethodInfo t_Method = Find(i_Behaviour.GetType(), i_Name);
            if (t_Method != null)
            {
                object[] t_Arguments = t_Method.GetParameters().Length == 0 ? null : new object[] { i_Value };
                // The return value is dropped, so an IEnumerator Start never runs its body, and an
                // exception leaves the whole frame; Unity starts such a method as a coroutine and
                // logs exceptions before going on.
                t_Method.Invoke(i_Behaviour, BindingFlags.DoNotWrapExceptions, null, t_Arguments, null);
            }
        }
    }
}
