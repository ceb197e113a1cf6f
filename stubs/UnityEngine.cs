// Stand-in for the Unity engine, which no registry serves: only the members that the scripts in
// src/ call, plus the host's part (new GameObject, AddComponent, the loaded scenes, a frame loop
// and a hook that fills a scene when it loads). It is not Unity and renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

namespace UnityEngine
{
    public enum KeyCode { Space, Return, Escape, LeftControl, RightControl }

    public class Component
    {
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Canvas : Component
    {
        public bool enabled = true;
    }

    public class GameObject
    {
        readonly string name;
        internal readonly List<Component> components = new();

        // A new object joins the scene loaded last, the one being filled while a scene loads.
        public GameObject(string name)
        {
            this.name = name;
            SceneManager.loaded[^1].objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) =>
            SceneManager.loaded.SelectMany(s => s.objects).FirstOrDefault(o => o.name == name);
    }

    public static class Input
    {
        internal static KeyCode[] down = [];
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    /// <summary>The player's frame loop, and the hook that stands in for the scene files.</summary>
    public static class Player
    {
        public static Action<string> SceneFiller;

        /// <summary>Plays one frame with the given keys down for that frame only.</summary>
        public static void Frame(params KeyCode[] keys)
        {
            var components = Components().ToList();
            // A clip stops at its last frame, whose index is frameCount - 1.
            foreach (var clip in components.OfType<VideoPlayer>())
                if (clip.frame < (long)clip.frameCount - 1) clip.frame++;
            Input.down = keys;
            foreach (var behaviour in components.OfType<MonoBehaviour>()) Call(behaviour, "Update");
            Input.down = [];
            // Scene changes asked for during the frame are made at its end, then the new scripts start.
            var changes = SceneManager.pending.ToList();
            SceneManager.pending.Clear();
            changes.ForEach(change => change());
            foreach (var behaviour in Components().OfType<MonoBehaviour>().Where(b => !b.started).ToList())
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
        }

        static IEnumerable<Component> Components() =>
            SceneManager.loaded.SelectMany(s => s.objects).SelectMany(o => o.components);

        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, null);
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Component
    {
        public long frame;
        public ulong frameCount;
    }
}

namespace UnityEngine.UI
{
    public class InputField : Component
    {
        public string text = "";
        public bool isFocused { get; private set; }
        public void ActivateInputField() => isFocused = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public class Scene
    {
        public string name;
        public bool isLoaded => SceneManager.loaded.Contains(this);
        internal readonly List<GameObject> objects = new();
    }

    public static class SceneManager
    {
        internal static readonly List<Scene> loaded = new();
        internal static readonly List<Action> pending = new();
        static Scene active;

        public static int sceneCount => loaded.Count;
        public static Scene GetSceneAt(int index) => loaded[index];
        public static Scene GetActiveScene() => active;
        public static Scene GetSceneByName(string name) => loaded.FirstOrDefault(s => s.name == name) ?? new Scene();

        public static void LoadScene(string name, LoadSceneMode mode) => pending.Add(() =>
        {
            var scene = new Scene { name = name };
            if (mode == LoadSceneMode.Single)
            {
                loaded.Clear();
                active = scene;
            }
            loaded.Add(scene);
            Player.SceneFiller?.Invoke(name);
        });

        public static void UnloadSceneAsync(string name) =>
            pending.Add(() => loaded.Remove(loaded.FirstOrDefault(s => s.name == name)));
    }
}
