// Stand-in for Unity's engine (not rebuilt): what the scene's loader registered under a path, else a TextAsset from a file under Resources/ beside the program.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, Object> assets = new Dictionary<string, Object>();

        // A GameObject registered here leaves the scene and becomes a prefab.
        public static void Register(string path, Object asset)
        {
            assets[path] = asset;
            if (asset is GameObject prefab)
            {
                Engine.Remove(prefab, false);
            }
        }

        public static Object Load(string path)
        {
            if (assets.TryGetValue(path, out Object asset))
            {
                return asset;
            }
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) { name = path } : null;
        }

        // The scene's components, on inactive objects too.
        public static T[] FindObjectsOfTypeAll<T>()
        {
            return Engine.Components<T>(false);
        }
    }
}
