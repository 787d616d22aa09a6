// A plain stand-in for the Unity engine, not the engine: the host's frame loop, which Unity runs itself.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class FrameLoop
    {
        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public float resumeTime;
            public int resumeFrame;
        }

        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static int s_Frame;

        /// <summary>
        /// Runs one frame of the given length: Start where due, Update on each active enabled
        /// behaviour, then the coroutines whose wait is over.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            s_Frame++;
            Time.deltaTime = deltaTime;
            Time.s_Time += deltaTime;
            MonoBehaviour[] behaviours = GameObject.s_All.SelectMany(obj => obj.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.isActiveAndEnabled && !behaviour.m_Started)
                {
                    behaviour.m_Started = true;
                    behaviour.SendMessage("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.isActiveAndEnabled && behaviour.m_Started)
                {
                    behaviour.SendMessage("Update");
                }
            }
            foreach (Coroutine coroutine in s_Coroutines.ToArray())
            {
                bool ownerGone = coroutine.owner.m_Destroyed || !coroutine.owner.gameObject.activeInHierarchy;
                if (ownerGone || (Time.s_Time >= coroutine.resumeTime && s_Frame >= coroutine.resumeFrame))
                {
                    s_Coroutines.Remove(coroutine);
                    if (!ownerGone)
                    {
                        Step(coroutine);
                    }
                }
            }
        }

        /// <summary>Runs a coroutine up to its next yield and schedules the one after.</summary>
        internal static void Step(Coroutine coroutine)
        {
            if (coroutine.routine.MoveNext())
            {
                WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
                coroutine.resumeTime = Time.s_Time + (wait == null ? 0f : wait.m_Seconds);
                coroutine.resumeFrame = s_Frame + 1;
                s_Coroutines.Add(coroutine);
            }
        }
    }
}
