// Stand-in for Unity's host services (UnityEngine is the host and is not here): Resources that
// return what the host placed with Resources.Add, PlayerPrefs in memory, a desktop Application
// whose browser keeps the last URL opened, WWW reading a local path, a fixed Screen, a Camera
// whose world units are pixels from the screen's centre, and plain components (Canvas,
// CanvasGroup, Animator, ParticleSystem, Sprite, Texture2D).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>The host places an asset (a prefab built in code); a placed prefab takes no frames.</summary>
        public static void Add(string path, Object asset)
        {
            if (asset is GameObject go) go.isAsset = true;
            assets[path] = asset;
        }

        public static T Load<T>(string path) where T : Object => assets.TryGetValue(path, out var asset) ? asset as T : null;
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
        public static void Save() { }
    }

    public enum RuntimePlatform
    {
        WindowsPlayer,
        WindowsEditor,
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "unity-persistent")).FullName;

        /// <summary>The browser stand-in: the URL is kept as the last one opened.</summary>
        public static string lastOpenedUrl { get; private set; }

        public static void OpenURL(string url) => lastOpenedUrl = url;
    }

    public class WWW
    {
        public readonly string text;
        public readonly string error;
        public bool isDone => true;

        public WWW(string url)
        {
            try { text = File.ReadAllText(url); }
            catch (Exception e) { error = e.Message; }
        }
    }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier => "stand-in-device";
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public class Camera : Behaviour
    {
        private static Camera _main;
        public static Camera main => _main ? _main : _main = new GameObject("Main Camera").AddComponent<Camera>();

        public Vector3 WorldToScreenPoint(Vector3 world) => new Vector3(world.x + Screen.width / 2f, world.y + Screen.height / 2f, world.z);
    }

    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface) { }
    }

    public class Sprite : Object { }

    public class Texture2D : Object { }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }

    public class Animator : Behaviour
    {
        public string stateName;
        public void Play(string stateName, int layer = -1, float normalizedTime = 0f) => this.stateName = stateName;
    }

    public class ParticleSystem : Component { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Loading a scene is the engine's: the stand-in keeps the scene asked for.</summary>
    public static class SceneManager
    {
        public static string lastLoaded { get; private set; }
        public static void LoadScene(string sceneName) => lastLoaded = sceneName;
    }
}
