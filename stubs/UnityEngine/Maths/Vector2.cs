// Stand-in for UnityEngine.Vector2.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float i_X, float i_Y)
        {
            x = i_X;
            y = i_Y;
        }

        public static Vector2 zero { get { return new Vector2(0, 0); } }

        public float sqrMagnitude { get { return x * x + y * y; } }
        public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }

        // Too short to have a direction: zero.
        public Vector2 normalized
        {
            get
            {
                float t_Magnitude = magnitude;
                return t_Magnitude > 1e-5f ? this / t_Magnitude : zero;
            }
        }

        public void Normalize()
        {
            this = normalized;
        }

        public void Set(float i_X, float i_Y)
        {
            x = i_X;
            y = i_Y;
        }

        public static Vector2 operator +(Vector2 i_A, Vector2 i_B) { return new Vector2(i_A.x + i_B.x, i_A.y + i_B.y); }
        public static Vector2 operator -(Vector2 i_A, Vector2 i_B) { return new Vector2(i_A.x - i_B.x, i_A.y - i_B.y); }
        public static Vector2 operator *(Vector2 i_A, float i_D) { return new Vector2(i_A.x * i_D, i_A.y * i_D); }
        public static Vector2 operator *(float i_D, Vector2 i_A) { return new Vector2(i_A.x * i_D, i_A.y * i_D); }
        public static Vector2 operator *(Vector2 i_A, Vector2 i_B) { return new Vector2(i_A.x * i_B.x, i_A.y * i_B.y); }
        public static Vector2 operator /(Vector2 i_A, float i_D) { return new Vector2(i_A.x / i_D, i_A.y / i_D); }

        // Equal when very close, as Unity compares vectors.
        public static bool operator ==(Vector2 i_A, Vector2 i_B) { return (i_A - i_B).sqrMagnitude < 1e-10f; }
        public static bool operator !=(Vector2 i_A, Vector2 i_B) { return !(i_A == i_B); }

        public static implicit operator Vector3(Vector2 i_V) { return new Vector3(i_V.x, i_V.y, 0); }
        public static implicit operator Vector2(Vector3 i_V) { return new Vector2(i_V.x, i_V.y); }

        public override bool Equals(object i_Other) { return i_Other is Vector2 t_V && x.Equals(t_V.x) && y.Equals(t_V.y); }
        public override int GetHashCode() { return HashCode.Combine(x, y); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
        }
    }
}
