// A plain stand-in for the Unity engine, not the engine: random numbers.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random s_Random = new System.Random();

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (float)(s_Random.Next() / (double)(int.MaxValue - 1));
        }

        /// <summary>An int from min to max, max excluded.</summary>
        public static int Range(int min, int max) { return s_Random.Next(min, max); }
    }
}
