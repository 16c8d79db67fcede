// Stand-in for UnityEngine.Quaternion. Euler angles are in degrees, applied about z, then x, then y.
using System;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float i_X, float i_Y, float i_Z, float i_W)
        {
            x = i_X;
            y = i_Y;
            z = i_Z;
            w = i_W;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion Euler(float i_X, float i_Y, float i_Z)
        {
            return axisAngle(0, 1, 0, i_Y) * axisAngle(1, 0, 0, i_X) * axisAngle(0, 0, 1, i_Z);
        }

        // Each angle in [0, 360); x of +-90 (gimbal lock) is not handled.
        public Vector3 eulerAngles
        {
            get
            {
                float t_X = (float)Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1f, 1f));
                float t_Y = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                float t_Z = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(wrap(t_X * Mathf.Rad2Deg), wrap(t_Y * Mathf.Rad2Deg), wrap(t_Z * Mathf.Rad2Deg));
            }
        }

        public static Quaternion Inverse(Quaternion i_Rotation)
        {
            float t_Norm = i_Rotation.x * i_Rotation.x + i_Rotation.y * i_Rotation.y + i_Rotation.z * i_Rotation.z + i_Rotation.w * i_Rotation.w;
            return new Quaternion(-i_Rotation.x / t_Norm, -i_Rotation.y / t_Norm, -i_Rotation.z / t_Norm, i_Rotation.w / t_Norm);
        }

        public static Quaternion operator *(Quaternion i_A, Quaternion i_B)
        {
            return new Quaternion(
                i_A.w * i_B.x + i_A.x * i_B.w + i_A.y * i_B.z - i_A.z * i_B.y,
                i_A.w * i_B.y - i_A.x * i_B.z + i_A.y * i_B.w + i_A.z * i_B.x,
                i_A.w * i_B.z + i_A.x * i_B.y - i_A.y * i_B.x + i_A.z * i_B.w,
                i_A.w * i_B.w - i_A.x * i_B.x - i_A.y * i_B.y - i_A.z * i_B.z);
        }

        public static Vector3 operator *(Quaternion i_Rotation, Vector3 i_Point)
        {
            // v + w t + q x t, with t = 2 (q x v), for the vector part q of the rotation.
            float t_TX = 2 * (i_Rotation.y * i_Point.z - i_Rotation.z * i_Point.y);
            float t_TY = 2 * (i_Rotation.z * i_Point.x - i_Rotation.x * i_Point.z);
            float t_TZ = 2 * (i_Rotation.x * i_Point.y - i_Rotation.y * i_Point.x);
            return new Vector3(
                i_Point.x + i_Rotation.w * t_TX + i_Rotation.y * t_TZ - i_Rotation.z * t_TY,
                i_Point.y + i_Rotation.w * t_TY + i_Rotation.z * t_TX - i_Rotation.x * t_TZ,
                i_Point.z + i_Rotation.w * t_TZ + i_Rotation.x * t_TY - i_Rotation.y * t_TX);
        }

        private static Quaternion axisAngle(float i_X, float i_Y, float i_Z, float i_Degrees)
        {
            double t_Half = i_Degrees * Mathf.Deg2Rad * 0.5;
            float t_Sin = (float)Math.Sin(t_Half);
            return new Quaternion(i_X * t_Sin, i_Y * t_Sin, i_Z * t_Sin, (float)Math.Cos(t_Half));
        }

        private static float wrap(float i_Degrees)
        {
            float t_Degrees = i_Degrees % 360f;
            if (t_Degrees < 0)
            {
                t_Degrees += 360f;
            }
            return t_Degrees >= 360f ? 0 : t_Degrees;
        }
    }
}
