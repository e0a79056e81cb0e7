// Stand-in for Unity's engine (not rebuilt): the running program.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName
        {
            get { return SceneManager.loadedScene; }
        }
    }
}
