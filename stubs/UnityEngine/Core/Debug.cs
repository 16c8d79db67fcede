// Stand-in for UnityEngine's Debug: the log goes to standard output.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// LogError prints to standard output just as Log does, unlike Unity, which logs it as an
    /// error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object i_Message)
        {
            Console.Out.WriteLine(i_Message == null ? "Null" : Convert.ToString(i_Message, CultureInfo.InvariantCulture));
        }

        public static void LogFormat(string i_Format, params object[] i_Arguments)
        {
            Console.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, i_Format, i_Arguments));
        }

        public static void LogError(object i_Message)
        {
            Log(i_Message);
        }
    }
}
