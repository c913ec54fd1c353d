// Stand-in for Unity's scene manager (not Unity's code): LoadScene records the scene that is now
// active and, at the end of the frame, the scene that was running is destroyed; the host then builds
// the next scene's objects. UnityEngine.Profiling is only imported by the scripts.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static Scene active;
        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName)
        {
            active = new Scene { name = sceneName };
            Engine.sceneUnloadPending = true;
        }
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler { }
}
