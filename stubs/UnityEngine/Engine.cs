// Stand-in for the Unity player loop: not the engine. It holds the loaded scene, loads scenes
// through the builders that the start registers, and steps frames: Awake, Start, Update,
// InvokeRepeating, OnTriggerEnter between box colliders, and OnGUI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation { public MonoBehaviour behaviour; public string method; public float due, rate; }

        /// <summary>The scene builders by name, as the build settings would list them.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static string SceneName { get; private set; }
        public static bool Quit { get; internal set; }
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static string pending;

        /// <summary>Asks for a scene; it replaces the current one at the end of the frame, or at
        /// once between frames.</summary>
        public static void LoadScene(string name)
        {
            pending = name;
        }

        /// <summary>Takes an object out of the scene, to be copied by Instantiate.</summary>
        public static GameObject Prefab(GameObject go)
        {
            roots.Remove(go);
            return go;
        }

        /// <summary>Clicks the active button of that name, if it can be clicked.</summary>
        public static bool Click(string name)
        {
            var button = Active().Where(g => g.name == name).Select(g => g.GetComponent<UI.Button>()).FirstOrDefault(b => b != null);
            if (button == null || !button.interactable) return false;
            button.onClick.Invoke();
            Flush();
            return true;
        }

        public static void Frame(float frameTime)
        {
            Flush();
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> waiting;
            while ((waiting = Behaviours().Where(b => b.enabled && !b.started).ToList()).Count > 0)
                foreach (var b in waiting)
                    if (!b.started) { b.started = true; Send(b, "Start"); }
            foreach (var b in Behaviours())
                if (b.enabled && b.started && b.gameObject.activeInHierarchy) Send(b, "Update");
            foreach (var invocation in invokes.ToArray())
            {
                if (invocation.behaviour.destroyed) invokes.Remove(invocation);
                else if (invocation.due <= Time.time && invocation.behaviour.gameObject.activeInHierarchy)
                {
                    invocation.due += invocation.rate;
                    Send(invocation.behaviour, invocation.method);
                }
            }
            Triggers();
            GUI.drawn.Clear();
            foreach (var b in Behaviours())
                if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnGUI");
            Input.down.Clear();
            Flush();
        }

        static void Triggers()
        {
            var colliders = Active().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).OrderBy(c => c.id).ToList();
            var now = new HashSet<(Collider, Collider)>();
            var entered = new List<(Collider, Collider)>();
            for (var i = 0; i < colliders.Count; i++)
                for (var j = i + 1; j < colliders.Count; j++)
                {
                    var pair = (colliders[i], colliders[j]);
                    if ((pair.Item1.isTrigger || pair.Item2.isTrigger) && pair.Item1.Overlaps(pair.Item2) && now.Add(pair) && !touching.Contains(pair))
                        entered.Add(pair);
                }
            touching = now;
            foreach (var (a, b) in entered)
            {
                SendAll(a, b);
                SendAll(b, a);
            }
        }

        static void SendAll(Collider to, Collider other)
        {
            if (!to.gameObject.activeInHierarchy || !other.gameObject.activeInHierarchy) return;
            foreach (var b in to.gameObject.components.OfType<MonoBehaviour>().ToArray()) Send(b, "OnTriggerEnter", other);
        }

        static void Flush()
        {
            while (pending != null)
            {
                var name = pending;
                pending = null;
                if (!Scenes.TryGetValue(name, out var build))
                {
                    Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                    continue;
                }
                Unload();
                SceneName = name;
                building = true;
                build();
                building = false;
                foreach (var go in roots.ToArray()) Wake(go);
            }
        }

        static void Unload()
        {
            foreach (var go in roots.ToArray()) Object.Destroy(go);
            invokes.Clear();
            touching.Clear();
        }

        /// <summary>Sends Awake to each behaviour of the object and its children that is active
        /// and has not had it, unless a scene is being built.</summary>
        internal static void Wake(GameObject go)
        {
            if (building || !go.activeInHierarchy) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().ToArray())
                if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            foreach (var child in go.transform.children.ToArray()) Wake(child.gameObject);
        }

        /// <summary>The objects active in the scene, parents before their children.</summary>
        public static List<GameObject> Active()
        {
            var list = new List<GameObject>();
            foreach (var go in roots.ToArray()) Walk(go.transform, list);
            return list;
        }

        static void Walk(Transform t, List<GameObject> list)
        {
            if (!t.gameObject.activeSelf) return;
            list.Add(t.gameObject);
            foreach (var child in t.children.ToArray()) Walk(child, list);
        }

        static List<MonoBehaviour> Behaviours() => Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Calls a message method by name, public or not; an exception is logged, as
        /// Unity logs it, and the frame goes on.</summary>
        static void Send(MonoBehaviour b, string name, params object[] args)
        {
            if (b.destroyed) return;
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { method?.Invoke(b, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException, b); }
        }

        /// <summary>Empties the scene and all saved state, for a new run.</summary>
        public static void Reset()
        {
            Unload();
            pending = SceneName = null;
            Quit = false;
            Time.time = 0;
            Time.timeScale = 1;
            PlayerPrefs.values.Clear();
            Advertisements.Advertisement.Reset();
            Social.scores.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        /// <summary>True in the frame after the start pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static void Press(KeyCode key) => down.Add(key);
    }

    public static class Application
    {
        public static void Quit() => Engine.Quit = true;
        public static void LoadLevel(string name) => Engine.LoadScene(name);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}
