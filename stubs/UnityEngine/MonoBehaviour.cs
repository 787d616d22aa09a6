// A plain stand-in for the Unity engine, not the engine: the base of the game's scripts.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            FrameLoop.Step(new FrameLoop.Coroutine { owner = this, routine = routine });
        }
    }
}
