// A plain stand-in for the Unity engine, not the engine: the scene's ambient, fog and sky settings.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Color ambientLight, ambientGroundColor, ambientEquatorColor, fogColor;
        public static Material skybox;
    }
}
