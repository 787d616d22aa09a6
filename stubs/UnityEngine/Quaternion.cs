// A plain stand-in for the Unity engine, not the engine: a rotation; Euler angles in Unity's Z-X-Y order.
using N = System.Numerics;

namespace UnityEngine
{
    public struct Quaternion
    {
        private N.Quaternion m_Value;

        private Quaternion(N.Quaternion value) { m_Value = value; }

        public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

        /// <summary>Turns z degrees about Z, then x about X, then y about Y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
        }

        public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

        /// <summary>The angles that Euler turns back into this rotation, each in 0 to 360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                float x = m_Value.X, y = m_Value.Y, z = m_Value.Z, w = m_Value.W;
                float sinPitch = System.Math.Clamp(-2f * (y * z - w * x), -1f, 1f);
                float pitch = System.MathF.Asin(sinPitch);
                float yaw, roll = 0f;
                if (System.MathF.Abs(sinPitch) > 0.99999f)
                {
                    yaw = System.MathF.Atan2(-2f * (x * z - w * y), 1f - 2f * (y * y + z * z));
                }
                else
                {
                    yaw = System.MathF.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
                    roll = System.MathF.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
                }
                return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
            }
        }

        private static float Degrees(float radians)
        {
            float degrees = radians * Mathf.Rad2Deg % 360f;
            return degrees < 0f ? degrees + 360f : System.MathF.Abs(degrees);
        }

        /// <summary>The rotation whose forward (Z) axis points along forward, with Y kept up.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            return Euler(-System.MathF.Asin(forward.y / forward.magnitude) * Mathf.Rad2Deg, System.MathF.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0f);
        }

        /// <summary>Spherical interpolation from a to b, with t clamped to 0..1.</summary>
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(N.Quaternion.Slerp(a.m_Value, b.m_Value, System.Math.Clamp(t, 0f, 1f)));
        }

        public static Quaternion Inverse(Quaternion rotation) { return new Quaternion(N.Quaternion.Inverse(rotation.m_Value)); }

        /// <summary>The rotation b followed by the rotation a.</summary>
        public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.m_Value * b.m_Value); }

        public static Vector3 operator *(Quaternion rotation, Vector3 point) 
        {
            N.Vector3 turned = N.Vector3.Transform(new N.Vector3(point.x, point.y, point.z), rotation.m_Value);
            return new Vector3(turned.X, turned.Y, turned.Z);
        }
    }
}
