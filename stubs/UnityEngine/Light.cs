// A plain stand-in for the Unity engine, not the engine: a light's settings; nothing is drawn.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
    }
}
