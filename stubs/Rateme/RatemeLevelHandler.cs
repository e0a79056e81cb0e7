// Stand-in for Zenmerex's Rate Me (a store rating prompt, not rebuilt): shows no prompt, logs it and goes on.
using System;
using UnityEngine;

namespace ZenmerexGames.Rateme
{
    public class RatemeLevelHandler
    {
        static RatemeLevelHandler instance = new RatemeLevelHandler();

        public static RatemeLevelHandler GetInstance()
        {
            return instance;
        }

        public void CompleteLevel(string level, Action onDone)
        {
            Debug.Log("Rateme: no prompt after level " + level);
            onDone();
        }
    }
}
