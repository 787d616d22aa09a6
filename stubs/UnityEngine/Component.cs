// A plain stand-in for the Unity engine, not the engine: a part of a GameObject, and the messages sent to it.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        private static readonly Dictionary<(System.Type, string), MethodInfo> s_Messages = new Dictionary<(System.Type, string), MethodInfo>();
        internal bool m_Awoken, m_Started;

        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>Calls the named message on this component, whatever its access, if it has one.</summary>
        internal void SendMessage(string message)
        {
            (System.Type, string) key = (GetType(), message);
            if (!s_Messages.TryGetValue(key, out MethodInfo method))
            {
                method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
                s_Messages[key] = method;
            }
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        /// <summary>Awake once and OnEnable on becoming active in the hierarchy, OnDisable on leaving it.</summary>
        internal virtual void OnActiveChanged(bool isActive)
        {
            if (isActive && !m_Awoken)
            {
                m_Awoken = true;
                SendMessage("Awake");
            }
        }
    }
}
