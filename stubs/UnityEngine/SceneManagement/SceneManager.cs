// A plain stand-in for the Unity engine, not the engine: the active scene; scenes are built in code by the host.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static Scene s_ActiveScene;

        public static Scene GetActiveScene() { return s_ActiveScene; }

        /// <summary>Destroys the objects of the scene before and names the new one active, with its own render settings.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject obj in GameObject.s_All.ToArray())
            {
                if (obj.transform.parent == null)
                {
                    Object.DestroyImmediate(obj);
                }
            }
            RenderSettings.ambientLight = RenderSettings.ambientGroundColor = RenderSettings.ambientEquatorColor = RenderSettings.fogColor = default(Color);
            RenderSettings.skybox = null;
            s_ActiveScene = new Scene { name = sceneName };
        }
    }
}
