// Stand-in for UnityEngine.SceneManagement: a load takes effect at the end of the frame, when the
// scene's objects are destroyed; the host then lays out the new scene.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;
        static int pending = -1;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        internal static void EndFrame()
        {
            if (pending < 0) return;
            Engine.DestroyScene();
            active = new Scene { buildIndex = pending };
            pending = -1;
        }
    }
}
