// The stand-in's own: fills serialized fields from JSON by name; an asset field (AudioClip, Sprite)
// holds a name and gets a blank placeholder of that name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class JsonAsset
    {
        internal static void Fill(object i_Target, JsonElement i_Json)
        {
            for (Type t_Type = i_Target.GetType(); t_Type != null; t_Type = t_Type.BaseType)
            {
                foreach (FieldInfo t_Field in t_Type.GetFields(Cloner.k_Declared))
                {
                    if (Cloner.IsSerialized(t_Field) && i_Json.TryGetProperty(t_Field.Name, out JsonElement t_Value))
                    {
                        t_Field.SetValue(i_Target, read(t_Value, t_Field.FieldType));
                    }
                }
            }
        }

        private static object read(JsonElement i_Json, Type i_Type)
        {
            if (i_Type == typeof(string))
            {
                return i_Json.GetString();
            }
            if (i_Type.IsEnum)
            {
                return Enum.Parse(i_Type, i_Json.GetString());
            }
            if (i_Type.IsPrimitive)
            {
                return Convert.ChangeType(i_Json.GetDouble(), i_Type, CultureInfo.InvariantCulture);
            }
            // Each field that names an asset gets its own new placeholder, so two fields naming
            // one asset hold different objects, where Unity would have both refer to the one
            // shared asset.
            if (typeof(Object).IsAssignableFrom(i_Type))
            {
                Object t_Asset = (Object)Activator.CreateInstance(i_Type, true);
                t_Asset.name = i_Json.GetString();
                return t_Asset;
            }
            if (i_Type.IsArray)
            {
                Type t_ElementType = i_Type.GetElementType();
                Array t_Array = Array.CreateInstance(t_ElementType, i_Json.GetArrayLength());
                int t_Index = 0;
                foreach (JsonElement t_Element in i_Json.EnumerateArray())
                {
                    t_Array.SetValue(read(t_Element, t_ElementType), t_Index++);
                }
                return t_Array;
            }
            if (i_Type.IsGenericType && i_Type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type t_ElementType = i_Type.GetGenericArguments()[0];
                IList t_List = (IList)Activator.CreateInstance(i_Type);
                foreach (JsonElement t_Element in i_Json.EnumerateArray())
                {
                    t_List.Add(read(t_Element, t_ElementType));
                }
                return t_List;
            }
            object t_Value = Activator.CreateInstance(i_Type, true);
            Fill(t_Value, i_Json);
            return t_Value;
        }
    }
}
