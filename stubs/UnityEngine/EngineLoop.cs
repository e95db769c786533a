// Stand-in for the Unity engine's player loop, not Unity itself. This class is stand-in only: it is
// what a host (example/, tests/) calls in place of the engine. Everything else in stubs/UnityEngine
// keeps Unity's names; the few other stand-in-only members say so.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal sealed class PendingInvoke { public MonoBehaviour target; public string method; public double due; public float repeat; }
        sealed class Routine { public MonoBehaviour owner; public IEnumerator body; public double resumeAt; public int frame; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static HashSet<KeyCode> keysNow = new HashSet<KeyCode>(), keysNext = new HashSet<KeyCode>();
        internal static double time, fixedTime;
        internal static int frameCount, loadedLevel, pendingLevel = -1;
        static bool loading;

        /// <summary>Scene names by build index, as the build settings list them.</summary>
        public static string[] Scenes = new string[0];
        /// <summary>What Application.OpenURL, Application.Quit, AudioSource.PlayClipAtPoint and the
        /// last OnGUI pass's GUI.DrawTexture did.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();
        public static bool QuitCalled;
        public static readonly List<AudioClip> ClipsPlayed = new List<AudioClip>();
        public static readonly List<KeyValuePair<Rect, Texture>> Drawn = new List<KeyValuePair<Rect, Texture>>();

        /// <summary>Builds objects as a scene file loads: fields are wired before any Awake or
        /// OnEnable, which run for everything built once the build returns.</summary>
        public static void Load(Action build)
        {
            loading = true;
            try { build(); } finally { loading = false; }
            foreach (var go in objects.ToArray()) Refresh(go);
        }

        /// <summary>A prefab asset: not in the scene, so neither found nor updated; only its copies are.
        /// Parent its children to it before adding their components.</summary>
        public static GameObject Prefab(string name) { return new GameObject(name) { prefab = true }; }

        /// <summary>Presses a key for the next frame.</summary>
        public static void Press(KeyCode key) { keysNext.Add(key); }

        /// <summary>Ends every object and pending call and resets time, input, screen, listener and what was recorded.</summary>
        public static void Clear()
        {
            foreach (var go in objects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); invokes.Clear(); routines.Clear(); destroys.Clear(); keysNow.Clear(); keysNext.Clear();
            OpenedURLs.Clear(); ClipsPlayed.Clear(); Drawn.Clear(); QuitCalled = false;
            time = fixedTime = 0; frameCount = loadedLevel = 0; pendingLevel = -1; Scenes = new string[0];
            Time.time = Time.deltaTime = 0f; Time.timeScale = 1f;
            AudioListener.pause = false; AudioListener.volume = 1f;
            Screen.width = 1280; Screen.height = 720; Screen.sleepTimeout = SleepTimeout.SystemSetting;
        }

        public static void Run(float seconds, float dt = 1f / 60f)
        {
            for (int i = (int)Math.Ceiling(seconds / dt - 1e-4); i > 0; i--) Frame(dt);
        }

        /// <summary>One frame of dt real seconds, in Unity's order.</summary>
        public static void Frame(float dt = 1f / 60f)
        {
            frameCount++;
            keysNow = keysNext; keysNext = new HashSet<KeyCode>();
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime; Time.time = (float)time;
            foreach (var b in Live().Where(b => !b.started).ToArray())
                if (b.live && !b.started) { b.started = true; Call(b, "Start", null); }
            while (fixedTime + Time.fixedDeltaTime <= time + 1e-6)
            {
                fixedTime += Time.fixedDeltaTime;
                float frameDelta = Time.deltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                Broadcast("FixedUpdate");
                Time.deltaTime = frameDelta;
            }
            Broadcast("Update");
            RunInvokes();
            RunRoutines();
            Broadcast("LateUpdate");
            Drawn.Clear();
            // OnGUI runs once a frame here, so Drawn holds a single pass; Unity calls it at least
            // twice a frame, for layout and repaint, and again for each input event.
            Broadcast("OnGUI");
            foreach (var d in destroys.Where(d => d.Value <= time + 1e-6).ToArray()) { destroys.Remove(d); DestroyNow(d.Key); }
            // Loading a scene here only destroys the old scene's root objects, along with their
            // children. No new scene is read, so the host builds it afterward with Load.
            if (pendingLevel >= 0)
            {
                foreach (var go in objects.Where(o => o.InScene && o.transform.parent == null).ToArray()) DestroyNow(go);
                loadedLevel = pendingLevel; pendingLevel = -1;
            }
            keysNow.Clear();
        }

        static IEnumerable<Behaviour> Live()
        {
            return SceneComponents().OfType<Behaviour>().Where(b => b.live);
        }
        internal static IEnumerable<Component> SceneComponents()
        {
            return objects.ToArray().Where(o => o.InScene && o.activeInHierarchy).SelectMany(o => o.components.ToArray());
        }

        static void Broadcast(string message)
        {
            foreach (var b in Live().ToArray())
                if (b.live && b.started && !b.destroyed) Call(b, message, null);
        }

        // Awake when the object is first live, OnEnable and OnDisable as the component goes live
        // (enabled on an active scene object) and stops being live.
        internal static void Refresh(GameObject go)
        {
            foreach (var c in go.components.ToArray()) RefreshComponent(c);
            foreach (var child in go.transform.children.ToArray()) Refresh(child.gameObject);
        }
        internal static void RefreshComponent(Component c)
        {
            var b = c as Behaviour;
            if (b == null || loading) return;
            Func<bool> active = () => !b.destroyed && b.gameObject.InScene && b.gameObject.activeInHierarchy;
            if (active() && !b.awoken) { b.awoken = true; Call(b, "Awake", null); }
            bool want = active() && b.enabled && b.awoken;
            if (want && !b.live) { b.live = true; Call(b, "OnEnable", null); }
            else if (!want && b.live) { b.live = false; Call(b, "OnDisable", null); }
        }

        internal static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (var t = type; found == null && t != null && t != typeof(Object); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[key] = found;
        }

        // Calls a message on a component as the engine does: a missing method is skipped, and an
        // exception is logged without stopping the frame.
        internal static void Call(Component c, string name, object value)
        {
            var m = Method(c.GetType(), name);
            if (m == null) return;
            try { m.Invoke(c, m.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
        {
            var m = Method(target.GetType(), method);
            if (m == null || m.GetParameters().Length != 0)
            {
                Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            invokes.Add(new PendingInvoke { target = target, method = method, due = time + delay, repeat = repeat });
        }

        static void RunInvokes()
        {
            foreach (var inv in invokes.OrderBy(i => i.due).ToArray())
                while (invokes.Contains(inv) && inv.due <= time + 1e-6)
                {
                    if (!inv.target) { invokes.Remove(inv); break; }
                    if (inv.repeat < 0) invokes.Remove(inv); else inv.due += inv.repeat;
                    Call(inv.target, inv.method, null);
                    if (inv.repeat <= 0) break;
                }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        // yield return null or a number waits a frame; WaitForSeconds waits in scaled time.
        static void Step(Routine r)
        {
            bool more;
            try { more = r.body.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); more = false; }
            if (!more) { routines.Remove(r); return; }
            // Only WaitForSeconds delays a routine here: a yielded Coroutine, AsyncOperation or
            // any other value resumes on the next frame, whereas Unity waits for that coroutine or
            // operation to finish.
            var wait = r.body.Current as WaitForSeconds;
            r.resumeAt = time + (wait != null ? wait.seconds : 0f);
            r.frame = frameCount;
        }

        static void RunRoutines()
        {
            foreach (var r in routines.ToArray())
            {
                if (!r.owner || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frameCount && r.resumeAt <= time + 1e-6) Step(r);
            }
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj) destroys.Add(new KeyValuePair<Object, double>(obj, time + delay));
        }

        static void DestroyNow(Object obj)
        {
            if (!obj) return;
            var go = obj as GameObject;
            var c = obj as Component;
            if (go != null)
            {
                foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (var part in go.components.ToArray()) DestroyNow(part);
                go.destroyed = true;
                go.transform.SetParentRaw(null);
                objects.Remove(go);
            }
            else if (c != null)
            {
                var b = c as Behaviour;
                if (b != null && b.live) { b.live = false; Call(b, "OnDisable", null); }
                c.destroyed = true;
                if (!(c is Transform)) c.gameObject.components.Remove(c);
                invokes.RemoveAll(i => i.target == (object)c);
                routines.RemoveAll(r => r.owner == (object)c);
            }
        }

        // Copies a GameObject with its components and children; fields that point into the copied
        // tree are pointed at the copies.
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            var source = (GameObject)original;
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(source, map, null);
            copy.name = source.name + "(Clone)";
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Repoint(c, map);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            Refresh(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, Transform parent)
        {
            var go = new GameObject(source.name) { tag = source.tag, activeField = source.activeSelf };
            go.transform.SetParentRaw(parent);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (var part in source.components.Where(p => !(p is Transform)))
            {
                // Every field is copied as it is, private ones included, so lists and arrays other
                // than Object arrays stay shared with the original; Unity's Instantiate copies
                // only serialized fields and gives the copy its own collections.
                var c = (Component)part.ShallowCopy();
                c.gameObject = go;
                var b = c as Behaviour;
                if (b != null) b.awoken = b.started = b.live = false;
                go.components.Add(c);
                map[part] = c;
            }
            foreach (var child in source.transform.children.ToArray()) CopyTree(child.gameObject, map, go.transform);
            return go;
        }

        static void Repoint(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Object mapped;
                    var value = f.GetValue(c);
                    var one = value as Object;
                    var many = value as Object[];
                    if (one != null && map.TryGetValue(one, out mapped)) f.SetValue(c, mapped);
                    else if (many != null)
                    {
                        var copy = (Object[])many.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy[i] != null && map.TryGetValue(copy[i], out mapped)) copy[i] = mapped;
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
