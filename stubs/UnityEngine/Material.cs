// A plain stand-in for the Unity engine, not the engine: a named material; nothing is drawn.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
