// Stand-in for the Unity engine (UnityEngine): Application, always playing, with a local save folder.
// persistentDataPath is GAME_DATA_PATH when that is set, else "persistent" under the working directory.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static bool isPlaying => true;

        // The app's version; the stand-in's build has no player settings to read it from.
        public static string version => "1.0";

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(path)) path = Path.Combine(Directory.GetCurrentDirectory(), "persistent");
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
