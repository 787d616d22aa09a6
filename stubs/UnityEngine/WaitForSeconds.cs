// A plain stand-in for the Unity engine, not the engine: a coroutine's wait in game time.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
}
