// Stand-in for UnityEngine.Mathf.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float Deg2Rad = (float)Math.PI / 180f;
        public const float Rad2Deg = 180f / (float)Math.PI;

        public static float Sqrt(float i_F) { return (float)Math.Sqrt(i_F); }
        public static float Sin(float i_F) { return (float)Math.Sin(i_F); }
        public static float Cos(float i_F) { return (float)Math.Cos(i_F); }
        public static float Atan2(float i_Y, float i_X) { return (float)Math.Atan2(i_Y, i_X); }

        public static int Min(int i_A, int i_B) { return Math.Min(i_A, i_B); }

        // i_T is held to [0, 1].
        public static float Lerp(float i_A, float i_B, float i_T)
        {
            return i_A + (i_B - i_A) * Math.Clamp(i_T, 0f, 1f);
        }
    }
}
