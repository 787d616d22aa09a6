// A plain stand-in for the Unity engine, not the engine: frame and real time.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly Stopwatch s_RealTime = Stopwatch.StartNew();

        /// <summary>Game time, advanced by the frame loop; WaitForSeconds counts on it.</summary>
        internal static float s_Time;

        public static float deltaTime { get; internal set; }

        public static float realtimeSinceStartup { get { return (float)s_RealTime.Elapsed.TotalSeconds; } }
    }
}
