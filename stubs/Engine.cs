// Stand-in for the Unity player loop and its services (Time, Input, Cursor, Application,
// PlayerPrefs, Debug, SceneManager): Engine is the part the host drives; it loads scenes, runs
// frames of 1/60 s, feeds input and triggers, and prints what a person would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static TextWriter Output = Console.Out;
        /// <summary>The host's scene builder: creates the objects of the scene with this index.</summary>
        public static Action<int> BuildScene;
        public static string[] SceneNames = new string[0];
        public static bool QuitRequested { get; internal set; }
        public static int ActiveScene { get; private set; } = -1;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static readonly HashSet<string> down = new HashSet<string>();
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static bool building;
        internal static int frame, pendingScene = -1;
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static string lastLine;
        static int repeats;

        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Starts over as a new run of the game: no objects, no saved data, time zero.</summary>
        public static void Reset()
        {
            foreach (GameObject gameObject in objects.ToArray()) Remove(gameObject);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); destroyQueue.Clear(); kept.Clear();
            down.Clear(); held.Clear(); PlayerPrefs.values.Clear();
            Steamworks.SteamUserStats.Clear();
            Time.now = 0; Time.timeScale = 1; frame = 0; pendingScene = -1; ActiveScene = -1;
            QuitRequested = false; lastLine = null; repeats = 0;
        }

        /// <summary>Destroys the old scene's objects (but the kept ones), builds the new one and awakes it.</summary>
        public static void LoadScene(int index)
        {
            Print("[scene] " + index);
            foreach (GameObject gameObject in objects.Where(o => !kept.Contains(o) && o.transform.parent == null).ToArray()) Remove(gameObject);
            destroyQueue.Clear();
            pendingScene = -1;
            ActiveScene = index;
            building = true;
            try { BuildScene(index); }
            finally { building = false; }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
                if (behaviour.gameObject.activeInHierarchy) Awake(behaviour);
        }

        internal static void KeepAcrossLoads(GameObject gameObject) => kept.Add(gameObject);

        internal static void Awake(MonoBehaviour behaviour)
        {
            if (behaviour.awoken) return;
            behaviour.awoken = true;
            Send(behaviour, "Awake", null);
        }

        static bool Live(MonoBehaviour behaviour) => !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        /// <summary>
        /// One frame: time, physics, Start, the host's event (a click or a trigger), Update,
        /// coroutines, rendering, then destroys and a scene load asked for in this frame.
        /// </summary>
        public static void Frame(Action hostEvent = null)
        {
            frame++;
            // Every frame lasts exactly 1/60 s of scaled time here, unlike Unity, where deltaTime
            // follows the real time between frames.
            Time.deltaTime = Time.timeScale / 60f;
            Time.now += Time.deltaTime;
            foreach (Rigidbody body in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<Rigidbody>()).ToArray()) body.Integrate(Time.deltaTime);
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started || !Live(behaviour)) continue;
                behaviour.started = true;
                if (Send(behaviour, "Start", null) is IEnumerator routine) behaviour.StartCoroutine(routine);
            }
            hostEvent?.Invoke();
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
                if (behaviour.started && Live(behaviour)) Send(behaviour, "Update", null);
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                bool due = frame >= coroutine.resumeFrame && Time.now >= coroutine.resumeAt - 1e-5;
                // A coroutine of an inactive object only waits here and goes on once the object is
                // active again, whereas Unity stops the coroutines of a deactivated object.
                if (due && coroutines.Contains(coroutine) && coroutine.owner.gameObject.activeInHierarchy) Step(coroutine);
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                Renderer renderer = behaviour.GetComponent<Renderer>();
                // The message goes out every frame for each behaviour on an object with an enabled
                // renderer, while Unity sends it only when a camera is about to render the object
                // visibly.
                if (renderer != null && renderer.enabled && behaviour.gameObject.activeInHierarchy) Send(behaviour, "OnWillRenderObject", null);
            }
            down.Clear();
            foreach (Object obj in destroyQueue.ToArray()) Remove(obj);
            destroyQueue.Clear();
            if (pendingScene >= 0) LoadScene(pendingScene);
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds * 60) && !QuitRequested; i++) Frame();
        }

        /// <summary>The key or button is down in the next frame only.</summary>
        public static void Press(string key) => down.Add(key);

        public static void Hold(string key) { held.Add(key); down.Add(key); }

        public static void Release(string key) => held.Remove(key);

        /// <summary>
        /// mover enters the trigger of target: the scripts of both get OnTriggerEnter with the
        /// other's collider, if both are active and have an enabled collider.
        /// </summary>
        public static void Enter(GameObject mover, GameObject target) => Touch(mover, target, "OnTriggerEnter");

        public static void Exit(GameObject mover, GameObject target) => Touch(mover, target, "OnTriggerExit");

        static void Touch(GameObject mover, GameObject target, string message)
        {
            Collider moverCollider = mover.GetComponents<Collider>().FirstOrDefault(c => c.enabled);
            Collider targetCollider = target.GetComponents<Collider>().FirstOrDefault(c => c.enabled);
            if (!mover.activeInHierarchy || !target.activeInHierarchy || moverCollider == null || targetCollider == null) return;
            foreach (MonoBehaviour behaviour in mover.GetComponents<MonoBehaviour>()) Send(behaviour, message, targetCollider);
            foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>()) Send(behaviour, message, moverCollider);
        }

        /// <summary>Calls the message by name, private or public, with or without its one parameter.</summary>
        static object Send(MonoBehaviour behaviour, string message, object argument)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
                messages[(type, message)] = method;
            }
            if (method == null) return null;
            try
            {
                return method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
                return null;
            }
        }

        internal static void Step(Coroutine coroutine)
        {
            bool more;
            try { more = coroutine.routine.MoveNext(); }
            catch (Exception e) { LogException(e); more = false; }
            if (!more)
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.resumeFrame = frame + 1;
            coroutine.resumeAt = coroutine.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
        }

        static void LogException(Exception e) => Print(e.GetType().Name + ": " + e.Message);

        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray()) Remove(child.gameObject);
                foreach (Component component in gameObject.components.ToArray()) Remove(component);
                gameObject.transform.parent?.children.Remove(gameObject.transform);
                objects.Remove(gameObject);
                kept.Remove(gameObject);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                if (component is MonoBehaviour behaviour)
                {
                    behaviours.Remove(behaviour);
                    behaviour.StopAllCoroutines();
                }
            }
        }

        /// <summary>Prints a line; a line repeated at once is counted, as a collapsed console shows it.</summary>
        public static void Print(string line)
        {
            if (line == lastLine)
            {
                repeats++;
                return;
            }
            Flush();
            Output.WriteLine(line);
            lastLine = line;
        }

        public static void Flush()
        {
            if (repeats > 0) Output.WriteLine("  (" + repeats + " more times)");
            repeats = 0;
            lastLine = null;
        }

        public static IEnumerable<string> Prefs() => PlayerPrefs.values.OrderBy(p => p.Key, StringComparer.Ordinal)
            .Select(p => p.Key + " = " + Convert.ToString(p.Value, CultureInfo.InvariantCulture));
    }

    public static class Time
    {
        internal static double now;

        public static float time => (float)now;
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public enum KeyCode { A, D, E, Q, R, S, W, Escape, LeftShift, UpArrow, DownArrow }

    public static class Input
    {
        public static bool anyKeyDown => Engine.down.Count > 0;
        public static bool GetKeyDown(KeyCode key) => Engine.down.Contains(key.ToString());
        public static bool GetKeyDown(string name) => Engine.down.Contains(name);
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key.ToString()) || GetKeyDown(key);
        public static bool GetButtonDown(string buttonName) => Engine.down.Contains(buttonName);
        public static bool GetMouseButtonDown(int button) => Engine.down.Contains("mouse" + button);
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
    }

    public static class Application
    {
        /// <summary>The load happens at the end of the frame in which it was asked for.</summary>
        public static void LoadLevel(int index) => Engine.pendingScene = index;

        /// <summary>
        /// Only prints the address, where Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Engine.Print("[url] " + url);

        public static void Quit()
        {
            Engine.Print("[quit]");
            // Run stops at the flag, while Unity ignores Quit in the editor.
            Engine.QuitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and Engine.Reset clears them, while Unity saves them on disk
        /// across runs.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print(Convert.ToString(message, CultureInfo.InvariantCulture));
        /// <summary>
        /// Prints like Log, without the error level Unity gives it.
        /// </summary>
        public static void LogError(object message) => Log(message);
        public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.ActiveScene };

        /// <summary>
        /// A name not in SceneNames gives -1 and no load at all, without the error Unity logs.
        /// </summary>
        public static void LoadScene(string sceneName) => Application.LoadLevel(Array.IndexOf(Engine.SceneNames, sceneName));
    }
}
