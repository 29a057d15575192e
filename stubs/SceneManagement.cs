// Stand-in for UnityEngine.SceneManagement: a load takes effect at the end of the frame, when the
// scene's objects are destroyed and sceneLoaded lets the host lay out the new scene.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;
        static int pending = -1;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        internal static void EndFrame()
        {
            if (pending < 0) return;
            Engine.DestroyScene();
            active = new Scene { buildIndex = pending };
            pending = -1;
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
