// Stand-in for Unity's player loop and Time (the loop itself is no Unity API): the host's Runtime handle on the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Runtime
    {
        public const float FrameTime = 0.02f;

        public static Action<string> LoadLevelHandler;  // the host's scene builder
        public static string[] Levels;                  // the scenes in the build (null: any)
        public static bool QuitRequested;
        public static int SdkLevel = 23;
        public static TextWriter LogOut = Console.Error;

        // Configuration (Configure)
        internal static string dataDir = Path.Combine(AppContext.BaseDirectory, "data");
        internal static SystemLanguage language = SystemLanguage.English;
        internal static string deviceModel = "Google Pixel";
        internal static string operatingSystem = "Android OS 6.0 / API-23";
        internal static int seed;
        internal static int screenWidth = 1080, screenHeight = 1920;
        internal static string resourcesDir = Path.Combine(AppContext.BaseDirectory, "Resources");
        internal static System.Random random = new System.Random(0);

        // Scene and loop state (Reset)
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Component> live = new List<Component>();   // all components but transforms
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<AsyncOperation> loadOps = new List<AsyncOperation>();
        static string pendingLevel;
        internal static bool loading;       // while the host builds a level: no Awake yet
        internal static int frameNo;        // frames started
        static int framesDone;              // frames ended: game time
        static bool backPending;
        internal static bool escapeDown;
        internal static Vector3 acceleration;   // the device's tilt (Input.acceleration)
        internal static List<string> gui = new List<string>();   // this frame's IMGUI, as Look lines
        static List<string> lastGui = new List<string>();
        internal static string pressedGui;
        internal static int pressedGuiNth;   // the Nth button of that label

        public static float GameTime { get { return (float)(framesDone * (double)FrameTime); } }

        public static void Configure(string dataDir, SystemLanguage language, string deviceModel, string operatingSystem,
            int seed, int screenWidth, int screenHeight, string resourcesDir)
        {
            Runtime.dataDir = Path.GetFullPath(dataDir);
            Runtime.language = language;
            Runtime.deviceModel = deviceModel;
            Runtime.operatingSystem = operatingSystem;
            Runtime.seed = seed;
            Runtime.screenWidth = screenWidth;
            Runtime.screenHeight = screenHeight;
            Runtime.resourcesDir = resourcesDir ?? Path.Combine(AppContext.BaseDirectory, "Resources");
            Directory.CreateDirectory(Runtime.dataDir);
            random = new System.Random(seed);
            PlayerPrefs.Reload();
            SystemInfo.Reload();
            Resources.Clear();
        }

        // Destroys every object (no OnDestroy) and clears the engine's state.
        public static void Reset()
        {
            foreach (GameObject root in roots.ToArray())
                MarkDestroyed(root);
            foreach (Component c in live)
                c.destroyed = true;
            roots.Clear();
            live.Clear();
            destroyQueue.Clear();
            loadOps.Clear();
            Coroutines.Clear();
            WWW.Abandon();
            pendingLevel = null;
            loading = false;
            frameNo = framesDone = 0;
            backPending = escapeDown = false;
            acceleration = Vector3.zero;
            gui = new List<string>();
            lastGui = new List<string>();
            pressedGui = null;
            Device.Open = null;
            QuitRequested = false;
            AudioListener.pause = false;
            GUI.color = Color.white;
            GUI.depth = 0;
            Application.targetFrameRate = -1;
            random = new System.Random(seed);
            PlayerPrefs.Reload();
            SystemInfo.Reload();
            Resources.Clear();
        }

        // Application.LoadLevel done at once: destroys every object not kept by DontDestroyOnLoad,
        // builds the level through LoadLevelHandler, then Awake/OnEnable and OnLevelWasLoaded(0).
        public static void LoadLevel(string name)
        {
            pendingLevel = null;
            if (Levels != null && Array.IndexOf(Levels, name) < 0) {
                // As in Unity: an error, and the scene stays.
                Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject root in roots.ToArray())
                if (!root.keepOnLoad)
                    DestroyNow(root, true);
            loading = true;
            try {
                if (LoadLevelHandler != null)
                    LoadLevelHandler(name);
            } catch (Exception e) {
                Debug.LogError(e);
            } finally {
                loading = false;
            }
            foreach (GameObject root in roots.ToArray())
                if (root.activeInHierarchy)
                    WakeTree(root, true);
            // The argument here is always 0, whereas Unity passes the build index of the loaded
            // scene.
            Broadcast("OnLevelWasLoaded", 0);
            foreach (AsyncOperation op in loadOps) {
                op.progress = 1;
                op.isDone = true;
            }
            loadOps.Clear();
        }

        internal static AsyncOperation RequestLevel(string name)
        {
            pendingLevel = name;
            AsyncOperation op = new AsyncOperation();
            loadOps.Add(op);
            return op;
        }

        // One frame of FrameTime game time.
        public static void Frame()
        {
            WWW.Settle(TimeSpan.FromSeconds(10));
            frameNo++;
            escapeDown = backPending;
            backPending = false;
            try {
                for (int i = 0; i < live.Count; i++) {
                    MonoBehaviour b = live[i] as MonoBehaviour;
                    if (b != null && b.didAwake && !b.didStart && Runs(b)) {
                        b.didStart = true;
                        Message(b, "Start");
                    }
                }
                // FixedUpdate runs exactly once per frame here, whereas Unity runs it zero or more
                // times per frame as real time builds up.
                Each("FixedUpdate");
                Each("Update");
                Coroutines.Step(false);
                gui = new List<string>();
                Each("OnGUI");
                lastGui = gui;
                pressedGui = null;
                Coroutines.Step(true);
                while (destroyQueue.Count > 0) {
                    Object[] dying = destroyQueue.ToArray();
                    destroyQueue.Clear();
                    foreach (Object o in dying)
                        DestroyNow(o, true);
                }
                if (pendingLevel != null)
                    LoadLevel(pendingLevel);
            } finally {
                framesDone++;
                escapeDown = false;
            }
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
            for (int i = 0; i < frames && !QuitRequested; i++)
                Frame();
        }

        public static void Back() { backPending = true; }

        public static void Tilt(float x, float y) { acceleration = new Vector3(x, y, 0f); }

        public static void Focus(bool focus) { Broadcast("OnApplicationFocus", focus); }

        public static void Pause(bool pause) { Broadcast("OnApplicationPause", pause); }

        // "LABEL N" presses the Nth button called LABEL, unless the last frame drew a button called "LABEL N".
        public static void PressGui(string label)
        {
            int cut = label.LastIndexOf(' '), nth;
            if (cut < 0 || !int.TryParse(label.Substring(cut + 1), out nth) || lastGui.Contains("gui button: " + label)) {
                cut = label.Length;
                nth = 1;
            }
            pressedGui = label.Substring(0, cut);
            pressedGuiNth = nth;
        }

        public static IEnumerable<GameObject> Roots { get { return roots.ToArray(); } }

        public static string PathOf(GameObject go)
        {
            string path = go.name;
            for (Transform t = go.transform.parent; t != null; t = t.parent)
                path = t.name + "/" + path;
            return path;
        }

        // The screen: active Texts and InputFields, the open dialog, the last frame's IMGUI.
        public static List<string> Look()
        {
            List<string> lines = new List<string>();
            foreach (GameObject root in roots)
                LookAt(root, lines);
            Device.Dialog d = Device.Open;
            if (d != null)
                lines.Add("dialog: " + d.Title + ": " + d.Message + " [" + string.Join("] [", d.Buttons) + "]");
            lines.AddRange(lastGui);
            return lines;
        }

        static void LookAt(GameObject go, List<string> lines)
        {
            if (!go.activeInHierarchy)
                return;
            Text text = go.GetComponent<Text>();
            if (text != null && text.enabled)
                lines.Add(PathOf(go) + ": " + text.text);
            InputField field = go.GetComponent<InputField>();
            if (field != null && field.enabled)
                lines.Add(PathOf(go) + ": " + field.text);
            foreach (Transform child in go.transform.children)
                LookAt(child.gameObject, lines);
        }

        // ---- lifecycle ----

        static bool Runs(MonoBehaviour b) { return b.enabled && !b.destroyed && b.owner.activeInHierarchy; }

        static void Each(string message)
        {
            for (int i = 0; i < live.Count; i++) {
                MonoBehaviour b = live[i] as MonoBehaviour;
                if (b != null && b.didStart && Runs(b))
                    Message(b, message);
            }
        }

        static void Broadcast(string message, object arg)
        {
            foreach (Component c in live.ToArray()) {
                MonoBehaviour b = c as MonoBehaviour;
                if (b != null && b.didAwake && !b.destroyed && b.owner.activeInHierarchy)
                    Message(b, message, arg);
            }
        }

        internal static void AddRoot(GameObject go)
        {
            go.inScene = true;
            roots.Add(go);
        }

        // The object just became active in the hierarchy.
        internal static void Activated(GameObject go) { WakeTree(go, false); }

        internal static void Deactivated() { Coroutines.StopInvalid(); }

        static void WakeTree(GameObject go, bool onlyNew)
        {
            foreach (Component c in go.components.ToArray()) {
                if (!go.activeInHierarchy)
                    return;
                Wake(c as MonoBehaviour, onlyNew);
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (go.activeInHierarchy && child.gameObject.activeSelf)
                    WakeTree(child.gameObject, onlyNew);
        }

        // Awake then OnEnable the first time; OnEnable again on later activations unless onlyNew.
        internal static void Wake(MonoBehaviour b, bool onlyNew)
        {
            if (b == null || loading || b.destroyed)
                return;
            if (!b.didAwake) {
                b.didAwake = true;
                Message(b, "Awake");
                if (b.enabled && b.owner.activeInHierarchy)
                    Message(b, "OnEnable");
            } else if (!onlyNew && b.enabled) {
                Message(b, "OnEnable");
            }
        }

        internal static void QueueDestroy(Object o)
        {
            if (!o)
                return;
            if (o is Transform)
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (!destroyQueue.Contains(o))
                destroyQueue.Add(o);
        }

        static void DestroyNow(Object o, bool notify)
        {
            if (o.destroyed)
                return;
            GameObject go = o as GameObject;
            Component comp = o as Component;
            List<Component> dying = new List<Component>();
            if (go != null) {
                Transform parent = go.transform.parentTransform;
                if (parent != null)
                    parent.children.Remove(go.transform);
                else
                    roots.Remove(go);
                go.transform.parentTransform = null;
                CollectComponents(go, dying);
            } else if (comp != null) {
                comp.owner.components.Remove(comp);
                dying.Add(comp);
            }
            if (notify)
                foreach (Component c in dying)
                    if (c is MonoBehaviour && ((MonoBehaviour)c).didAwake)
                        Message((MonoBehaviour)c, "OnDestroy");
            foreach (Component c in dying) {
                c.destroyed = true;
                live.Remove(c);
            }
            if (go != null)
                MarkDestroyed(go);
            o.destroyed = true;
            Coroutines.StopInvalid();
        }

        static void CollectComponents(GameObject go, List<Component> into)
        {
            into.AddRange(go.components);
            foreach (Transform child in go.transform.children)
                CollectComponents(child.gameObject, into);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            go.inScene = false;
            foreach (Component c in go.components)
                c.destroyed = true;
            foreach (Transform child in go.transform.children)
                MarkDestroyed(child.gameObject);
        }

        // ---- messages, found by reflection on any access level ----

        static readonly Dictionary<(Type, string), List<MethodInfo>> methods = new Dictionary<(Type, string), List<MethodInfo>>();

        static List<MethodInfo> Methods(Type type, string name)
        {
            List<MethodInfo> found;
            if (!methods.TryGetValue((type, name), out found)) {
                found = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
                            found.Add(m);
                methods[(type, name)] = found;
            }
            return found;
        }

        // A lifecycle message: the method with that many parameters; an IEnumerator one becomes a coroutine.
        internal static void Message(MonoBehaviour b, string name, params object[] args)
        {
            foreach (MethodInfo m in Methods(b.GetType(), name)) {
                if (m.GetParameters().Length == args.Length) {
                    IEnumerator routine = Call(b, m, args) as IEnumerator;
                    if (routine != null)
                        b.StartCoroutine(routine);
                    return;
                }
            }
        }

        // SendMessage: true when the script has a method of that name.
        internal static bool Deliver(MonoBehaviour b, string name, object value)
        {
            object result;
            bool found = Deliver(b, name, value, out result);
            if (result is IEnumerator)
                b.StartCoroutine((IEnumerator)result);
            return found;
        }

        // Calls the method with one parameter that takes value as it is, else the one without (that
        // one first when there is no value).
        internal static bool Deliver(MonoBehaviour b, string name, object value, out object result)
        {
            result = null;
            List<MethodInfo> candidates = Methods(b.GetType(), name);
            if (candidates.Count == 0)
                return false;
            MethodInfo none = candidates.Find(m => m.GetParameters().Length == 0);
            MethodInfo one = candidates.Find(m => m.GetParameters().Length == 1 && Fits(m.GetParameters()[0].ParameterType, value));
            if (one != null && (value != null || none == null))
                result = Call(b, one, new object[] { value });
            else if (none != null)
                result = Call(b, none, new object[0]);
            else
                Debug.LogError("Failed to call function " + name + " of class " + b.GetType().Name
                    + ": the argument " + (value == null ? "null" : value.GetType().Name) + " does not fit its parameter");
            return true;
        }

        static bool Fits(Type parameter, object value)
        {
            return value == null ? !parameter.IsValueType : parameter.IsInstanceOfType(value);
        }

        // An exception is logged and ends only this call, as in Unity.
        static object Call(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try {
                return m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
            } catch (Exception e) {
                Debug.LogError(e);
                return null;
            }
        }
    }

    public class Time
    {
        /// <summary>
        /// Every frame lasts exactly FrameTime here, whereas Unity measures each frame's real
        /// length.
        /// </summary>
        public static float deltaTime { get { return Runtime.FrameTime; } }
        public static float fixedDeltaTime { get { return Runtime.FrameTime; } }
        public static float time { get { return Runtime.GameTime; } }
        /// <summary>
        /// This follows game time here, so it moves only in FrameTime steps as Frame ends, whereas
        /// Unity's realtimeSinceStartup follows the wall clock.
        /// </summary>
        public static float realtimeSinceStartup { get { return Runtime.GameTime; } }
    }
}
