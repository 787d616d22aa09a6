// A plain stand-in for the Unity engine, not the engine: float maths.
namespace UnityEngine
{
    public static class Mathf
    {
        public const float Deg2Rad = System.MathF.PI / 180f;
        public const float Rad2Deg = 180f / System.MathF.PI;

        public static float Sin(float f) { return System.MathF.Sin(f); }
    }
}
