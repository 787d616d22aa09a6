// A plain stand-in for the Unity engine, not the engine: the base of every engine object.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;

        public string name { get; set; }

        /// <summary>A destroyed object compares equal to null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.m_Destroyed;
            bool bNull = b is null || b.m_Destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object obj) { return obj != null; }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>The first component of type T on an object active in the hierarchy.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>Components of type T on objects active in the hierarchy, disabled ones included.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject obj in GameObject.s_All)
            {
                if (obj.activeInHierarchy)
                {
                    found.AddRange(obj.GetComponents<T>());
                }
            }
            return found.ToArray();
        }

        /// <summary>Destroys a GameObject and its children at once.</summary>
        public static void DestroyImmediate(Object obj)
        {
            ((GameObject)obj).DestroyNow();
        }
    }
}
