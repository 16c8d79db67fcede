// Stand-in for UnityEngine.Vector3.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float i_X, float i_Y, float i_Z)
        {
            x = i_X;
            y = i_Y;
            z = i_Z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }

        // Too short to have a direction: zero.
        public Vector3 normalized
        {
            get
            {
                float t_Magnitude = magnitude;
                return t_Magnitude > 1e-5f ? this / t_Magnitude : zero;
            }
        }

        // Unsigned, in degrees; 0 when either is too short.
        public static float Angle(Vector3 i_From, Vector3 i_To)
        {
            float t_Lengths = (float)Math.Sqrt(i_From.sqrMagnitude * i_To.sqrMagnitude);
            if (t_Lengths < 1e-15f)
            {
                return 0;
            }

            float t_Cos = (i_From.x * i_To.x + i_From.y * i_To.y + i_From.z * i_To.z) / t_Lengths;
            return (float)Math.Acos(Math.Clamp(t_Cos, -1f, 1f)) * Mathf.Rad2Deg;
        }

        public static Vector3 operator +(Vector3 i_A, Vector3 i_B) { return new Vector3(i_A.x + i_B.x, i_A.y + i_B.y, i_A.z + i_B.z); }
        public static Vector3 operator -(Vector3 i_A, Vector3 i_B) { return new Vector3(i_A.x - i_B.x, i_A.y - i_B.y, i_A.z - i_B.z); }
        public static Vector3 operator *(Vector3 i_A, float i_D) { return new Vector3(i_A.x * i_D, i_A.y * i_D, i_A.z * i_D); }
        public static Vector3 operator *(float i_D, Vector3 i_A) { return new Vector3(i_A.x * i_D, i_A.y * i_D, i_A.z * i_D); }
        public static Vector3 operator /(Vector3 i_A, float i_D) { return new Vector3(i_A.x / i_D, i_A.y / i_D, i_A.z / i_D); }

        // Equal when very close, as Unity compares vectors.
        public static bool operator ==(Vector3 i_A, Vector3 i_B) { return (i_A - i_B).sqrMagnitude < 1e-10f; }
        public static bool operator !=(Vector3 i_A, Vector3 i_B) { return !(i_A == i_B); }

        public override bool Equals(object i_Other) { return i_Other is Vector3 t_V && x.Equals(t_V.x) && y.Equals(t_V.y) && z.Equals(t_V.z); }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }
}
