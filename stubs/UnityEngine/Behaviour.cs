// A plain stand-in for the Unity engine, not the engine: a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled != value)
                {
                    m_Enabled = value;
                    if (m_Awoken && gameObject.activeInHierarchy)
                    {
                        SendMessage(value ? "OnEnable" : "OnDisable");
                    }
                }
            }
        }

        /// <summary>
        /// Internal in this stub, whereas Unity's isActiveAndEnabled is public.
        /// </summary>
        internal bool isActiveAndEnabled { get { return !m_Destroyed && m_Enabled && gameObject.activeInHierarchy; } }

        internal override void OnActiveChanged(bool isActive)
        {
            base.OnActiveChanged(isActive);
            if (m_Enabled)
            {
                SendMessage(isActive ? "OnEnable" : "OnDisable");
            }
        }
    }
}
