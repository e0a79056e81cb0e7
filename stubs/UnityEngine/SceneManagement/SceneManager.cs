// Stand-in for Unity's engine (not rebuilt): loading a scene unloads the current one; no scene files exist, so a scene is built by the method registered under its name.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static string loadedScene = "";

        public static void LoadScene(string sceneName)
        {
            Engine.Unload();
            loadedScene = sceneName;
            Debug.Log("LoadScene " + sceneName);
            if (scenes.TryGetValue(sceneName, out Action build))
            {
                build();
            }
        }
    }
}
