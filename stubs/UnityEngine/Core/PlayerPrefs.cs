// Stand-in for UnityEngine's PlayerPrefs: ints, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, int> s_Ints = new Dictionary<string, int>();

        public static int GetInt(string i_Key, int i_DefaultValue)
        {
            return s_Ints.TryGetValue(i_Key, out int t_Value) ? t_Value : i_DefaultValue;
        }

        public static void SetInt(string i_Key, int i_Value)
        {
            s_Ints[i_Key] = i_Value;
        }

        public static void DeleteAll()
        {
            s_Ints.Clear();
        }
    }
}
