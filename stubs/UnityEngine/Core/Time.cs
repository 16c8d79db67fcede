// Stand-in for UnityEngine's Time: each frame lasts 1/60 s.
namespace UnityEngine
{
    public static class Time
    {
        internal static double s_Time;
        internal static int s_FrameCount;

        public static float deltaTime
        {
            get { return 1f / 60f; }
        }

        public static float time
        {
            get { return (float)s_Time; }
        }
    }
}
