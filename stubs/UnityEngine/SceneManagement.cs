// A stand-in for Unity's scene manager. A load takes effect at the end of the frame, or at once when asked
// outside a frame: every object that DontDestroyOnLoad did not keep is destroyed, the scene asked for becomes
// the active one, and sceneLoaded is raised, so that the host builds that scene's objects.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    // a scene loaded by name has no build index here (-1), one loaded by build index no name
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            ask(new Scene { name = sceneName, buildIndex = -1 });
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            ask(new Scene { name = "", buildIndex = sceneBuildIndex });
        }

        public static void LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
        }

        static void ask(Scene scene)
        {
            if (Host.in_frame)
            {
                Host.pending = scene;
            }
            else
            {
                load(scene);
            }
        }

        internal static void load(Scene scene)
        {
            foreach (GameObject go in Host.objects.Where(go => !go.kept_in_hierarchy).ToList())
            {
                Object.Destroy(go);
            }
            active = scene;
            if (sceneLoaded != null)
            {
                sceneLoaded(scene, LoadSceneMode.Single);
            }
        }
    }
}
