// Stand-in for Master Audio (an outside asset): plays nothing, logs what would play.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio
    {
        public static void StartPlaylist(string playlistName)
        {
            Debug.Log("MasterAudio: playlist " + playlistName);
        }

        public static void StopAllPlaylists()
        {
            Debug.Log("MasterAudio: playlists stopped");
        }

        public static void PlaySound(string soundName, float volume = 1, float pitch = 1, float delay = 0)
        {
            Debug.Log("MasterAudio: sound " + soundName);
        }
    }
}
