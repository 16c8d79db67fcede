// The stand-in's own: Instantiate's copy. Serialized fields of game scripts, all of engine components;
// [Serializable] classes, arrays and lists deep; references into the copied hierarchy go to the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal const BindingFlags k_Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Assembly s_EngineAssembly = typeof(Object).Assembly;

        internal static T Clone<T>(T i_Original, Transform i_Parent, bool i_HasPose, Vector3 i_Position, Quaternion i_Rotation) where T : Object
        {
            GameObject t_Source = i_Original as GameObject;
            if (i_Original is Component t_SourceComponent)
            {
                t_Source = t_SourceComponent.gameObject;
            }

            // Originals to copies.
            Dictionary<object, object> t_Copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<Component> t_Components = new List<Component>();
            GameObject t_Copy = copyObject(t_Source, t_Copies, t_Components);
            foreach (Component t_Component in t_Components)
            {
                copyFields(t_Component, t_Copies[t_Component], t_Copies);
            }

            t_Copy.name = t_Source.name + "(Clone)";
            // A prefab's copy is set active whatever flag the prefab holds; Unity gives the
            // instance the prefab root's own active state, so an inactive prefab yields an
            // inactive instance.
            if (t_Source.m_IsPrefab)
            {
                t_Copy.m_ActiveSelf = true;
            }
            Transform t_Transform = t_Copy.transform;
            if (i_Parent != null)
            {
                t_Transform.link(i_Parent);
            }
            if (i_HasPose)
            {
                t_Transform.position = i_Position;
                t_Transform.rotation = i_Rotation;
            }
            else if (i_Parent == null && t_Source.transform.parent != null)
            {
                t_Transform.position = t_Source.transform.position;
                t_Transform.rotation = t_Source.transform.rotation;
            }

            World.Refresh(t_Copy);
            return (T)t_Copies[i_Original];
        }

        private static GameObject copyObject(GameObject i_Source, Dictionary<object, object> i_Copies, List<Component> i_Components)
        {
            GameObject t_Copy = new GameObject(i_Source.name);
            t_Copy.m_ActiveSelf = i_Source.m_ActiveSelf;
            t_Copy.tag = i_Source.tag;
            if (i_Source.transform is RectTransform)
            {
                t_Copy.replaceTransform(new RectTransform());
            }
            i_Copies[i_Source] = t_Copy;
            foreach (Component t_Component in i_Source.m_Components)
            {
                Component t_New = t_Component is Transform ? t_Copy.transform : (Component)Activator.CreateInstance(t_Component.GetType(), true);
                if (!(t_Component is Transform))
                {
                    t_New.m_GameObject = t_Copy;
                    t_Copy.m_Components.Add(t_New);
                }
                i_Copies[t_Component] = t_New;
                i_Components.Add(t_Component);
            }
            foreach (Transform t_Child in i_Source.transform.m_Children)
            {
                copyObject(t_Child.gameObject, i_Copies, i_Components).transform.link(t_Copy.transform);
            }
            return t_Copy;
        }

        // Not Component's and MonoBehaviour's own fields; a Transform takes its local values.
        private static void copyFields(Component i_Source, object i_Copy, Dictionary<object, object> i_Copies)
        {
            for (Type t_Type = i_Source.GetType(); t_Type != typeof(Component); t_Type = t_Type.BaseType)
            {
                if (t_Type == typeof(Transform))
                {
                    Transform t_Source = (Transform)i_Source;
                    Transform t_Copy = (Transform)i_Copy;
                    t_Copy.m_LocalPosition = t_Source.m_LocalPosition;
                    t_Copy.m_LocalRotation = t_Source.m_LocalRotation;
                    t_Copy.m_LocalScale = t_Source.m_LocalScale;
                }
                else if (t_Type != typeof(MonoBehaviour))
                {
                    copyDeclaredFields(t_Type, i_Source, i_Copy, i_Copies);
                }
            }
        }

        private static void copyDeclaredFields(Type i_Type, object i_Source, object i_Copy, Dictionary<object, object> i_Copies)
        {
            bool t_IsEngine = i_Type.Assembly == s_EngineAssembly;
            foreach (FieldInfo t_Field in i_Type.GetFields(k_Declared))
            {
                if (t_IsEngine ? !t_Field.IsLiteral : IsSerialized(t_Field))
                {
                    t_Field.SetValue(i_Copy, copyValue(t_Field.GetValue(i_Source), i_Copies));
                }
            }
        }

        private static object copyValue(object i_Value, Dictionary<object, object> i_Copies)
        {
            // A null array, list or [Serializable] object stays null in the copy; Unity's
            // serializer does not keep these null in a clone and gives an empty array or list or a
            // new default object instead.
            if (i_Value == null || i_Value is string || i_Value.GetType().IsValueType)
            {
                return i_Value;
            }
            // An object met twice maps to its single copy, so sharing and cycles carry over;
            // Unity, without SerializeReference, writes a plain [Serializable] object out once per
            // field, so two fields that shared it get separate copies.
            if (i_Copies.TryGetValue(i_Value, out object t_Done))
            {
                return t_Done;
            }
            if (i_Value is Object)
            {
                return i_Value;
            }
            // A listener (a Button's) whose target was copied is bound to the copy.
            if (i_Value is Delegate t_Delegate)
            {
                // Unity's Instantiate copies only persistent listeners, so those added at run time
                // with AddListener do not reach the clone; here they do, rebound when their target
                // was copied.
                return t_Delegate.Target != null && i_Copies.TryGetValue(t_Delegate.Target, out object t_Target)
                    ? Delegate.CreateDelegate(t_Delegate.GetType(), t_Target, t_Delegate.Method) : t_Delegate;
            }
            Type t_Type = i_Value.GetType();
            if (i_Value is Array t_Array)
            {
                Array t_NewArray = Array.CreateInstance(t_Type.GetElementType(), t_Array.Length);
                i_Copies[i_Value] = t_NewArray;
                for (int i = 0; i < t_Array.Length; i++)
                {
                    t_NewArray.SetValue(copyValue(t_Array.GetValue(i), i_Copies), i);
                }
                return t_NewArray;
            }
            if (t_Type.IsGenericType && t_Type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList t_NewList = (IList)Activator.CreateInstance(t_Type);
                i_Copies[i_Value] = t_NewList;
                foreach (object t_Item in (IList)i_Value)
                {
                    t_NewList.Add(copyValue(t_Item, i_Copies));
                }
                return t_NewList;
            }
            if (t_Type.Assembly != s_EngineAssembly && !isSerializableClass(t_Type))
            {
                return i_Value;
            }
            object t_New = Activator.CreateInstance(t_Type, true);
            i_Copies[i_Value] = t_New;
            for (Type t_Declaring = t_Type; t_Declaring != null; t_Declaring = t_Declaring.BaseType)
            {
                copyDeclaredFields(t_Declaring, i_Value, t_New, i_Copies);
            }
            return t_New;
        }

        // What Unity saves.
        internal static bool IsSerialized(FieldInfo i_Field)
        {
            return !i_Field.IsStatic && !i_Field.IsLiteral && !i_Field.IsInitOnly
                && (i_Field.IsPublic || i_Field.IsDefined(typeof(SerializeField), false))
                && !i_Field.IsDefined(typeof(NonSerializedAttribute), false)
                && isSerializable(i_Field.FieldType);
        }

        private static bool isSerializable(Type i_Type)
        {
            if (i_Type.IsArray)
            {
                return isSerializable(i_Type.GetElementType());
            }
            if (i_Type.IsGenericType && i_Type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return isSerializable(i_Type.GetGenericArguments()[0]);
            }
            return i_Type == typeof(string) || i_Type.IsValueType
                || typeof(Object).IsAssignableFrom(i_Type) || isSerializableClass(i_Type);
        }

        // Not one of .NET's own, such as Dictionary.
        private static bool isSerializableClass(Type i_Type)
        {
            return i_Type.IsDefined(typeof(SerializableAttribute), false) && !i_Type.IsAbstract && !i_Type.IsGenericType
                && i_Type.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(i_Type);
        }
    }
}
