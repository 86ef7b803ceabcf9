// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that
// this project's code calls, each as plain as it can be.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class TextAsset
    {
        public string text;

        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    // Reads a file of the Resources folder beside the build, named without its extension.
    public static class Resources
    {
        public static T Load<T>(string path) where T : TextAsset
        {
            string file = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*")[0];
            return (T)new TextAsset(File.ReadAllText(file));
        }
    }

    namespace SceneManagement
    {
        public static class SceneManager
        {
            public static void LoadScene(string sceneName)
            {
                Console.WriteLine("LoadScene " + sceneName);
            }
        }
    }
}
