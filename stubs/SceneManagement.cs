// Part of the Unity stand-in (see UnityEngine.cs).
using System;

namespace UnityEngine.Audio { }
namespace UnityEngine.UI { }
namespace TMPro { }

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; public string name; }

    public static class SceneManager
    {
        public static string[] buildList;
        // Called once a scene is loaded, to lay out its objects.
        public static Action<Scene> sceneLoaded;
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            int index = Array.IndexOf(buildList, sceneName);
            if (index < 0)
                Console.WriteLine($"Scene '{sceneName}' is not in the build list");
            else
            {
                // The swap and the sceneLoaded call happen at once here, unlike Unity, which
                // completes LoadScene on the next frame.
                GameObject.all.Clear();
                active = new Scene { buildIndex = index, name = sceneName };
                sceneLoaded(active);
            }
        }
    }
}
