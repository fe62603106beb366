// Part of the stand-in for the Unity engine: Application (scene loading by name), Screen, QualitySettings, Resources, TextAsset and Debug.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName => Engine.SceneName;
        public static void LoadLevel(string name) => Engine.PendingScene = name;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class QualitySettings
    {
        public static float shadowDistance { get; set; } = 150f;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text = "")
        {
            this.text = text;
        }

        public string text { get; }
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        // text assets come from <app>/Resources/<path>.<any extension>; art and audio are blank placeholders named after the file
        public static Object Load(string path, Type type)
        {
            if (type == typeof(Object) || type == typeof(TextAsset))
            {
                string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
                string file = Directory.Exists(dir) ? Array.Find(Directory.GetFiles(dir), f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path)) : null;
                return file == null ? null : new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            }
            if (type.IsAbstract || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                return null;
            }
            if (!placeholders.TryGetValue((path, type), out Object asset))
            {
                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = Path.GetFileName(path);
                placeholders[(path, type)] = asset;
            }
            return asset;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log?.Invoke(message == null ? "Null" : message.ToString());
        public static void LogError(object message) => Log("Error: " + message);
        public static void LogException(Exception exception) => Log(exception);
    }
}
