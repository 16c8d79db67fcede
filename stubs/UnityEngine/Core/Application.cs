// Stand-in for UnityEngine's Application: OpenURL writes "open <url>" to standard output.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static bool isPlaying
        {
            get { return true; }
        }

        // The setter is the stand-in's own, for the tests.
        public static bool isEditor { get; set; }

        public static void OpenURL(string i_Url)
        {
            Console.Out.WriteLine("open " + i_Url);
        }
    }
}
