// Stand-in for UnityEngine.Random.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random s_Random = new System.Random();

        // In [0, 1], both ends included.
        public static float value { get { return s_Random.Next(0, (1 << 24) + 1) / (float)(1 << 24); } }

        // i_Max is excluded; i_Min when the range is empty.
        public static int Range(int i_Min, int i_Max)
        {
            return i_Max > i_Min ? s_Random.Next(i_Min, i_Max) : i_Min;
        }

        // Both ends included.
        public static float Range(float i_Min, float i_Max)
        {
            return i_Min + (i_Max - i_Min) * value;
        }
    }
}
