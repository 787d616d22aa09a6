// A plain stand-in for the Unity engine, not the engine: scene objects, their components and activation.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        /// <summary>Every live object, in creation order.</summary>
        internal static readonly List<GameObject> s_All = new List<GameObject>();

        internal readonly List<Component> m_Components = new List<Component>();
        private bool m_ActiveSelf = true;

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            // Creation order in s_All decides which object Find and FindObjectOfType return first
            // here. Unity promises no such order.
            s_All.Add(this);
        }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get { return m_ActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            m_ActiveSelf = value;
            OnHierarchyActiveChanged(wasActive);
        }

        /// <summary>Sends Awake, OnEnable or OnDisable down the hierarchy when activeInHierarchy changed.</summary>
        internal void OnHierarchyActiveChanged(bool wasActive)
        {
            bool isActive = activeInHierarchy;
            if (wasActive == isActive)
            {
                return;
            }
            foreach (Component component in m_Components.ToArray())
            {
                component.OnActiveChanged(isActive);
            }
            foreach (Transform child in transform.m_Children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.OnHierarchyActiveChanged(wasActive);
                }
            }
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return m_Components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            m_Components.Add(component);
            if (activeInHierarchy)
            {
                component.OnActiveChanged(true);
            }
            return component;
        }

        /// <summary>The first object with this name that is active in the hierarchy.</summary>
        public static GameObject Find(string name)
        {
            return s_All.FirstOrDefault(obj => obj.activeInHierarchy && obj.name == name);
        }

        internal void DestroyNow()
        {
            if (m_Destroyed)
            {
                return;
            }
            // The scripts get OnDisable through SetActive but never OnDestroy, which Unity sends
            // to a destroyed object's scripts.
            SetActive(false);
            foreach (Transform child in transform.m_Children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            transform.parent = null;
            m_Destroyed = transform.m_Destroyed = true;
            foreach (Component component in m_Components)
            {
                component.m_Destroyed = true;
            }
            s_All.Remove(this);
        }
    }
}
