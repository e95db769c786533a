// Stand-in for the Unity engine, not Unity itself: time, input, scenes, PlayerPrefs, physics
// flags, cameras, audio, animation, particles, GUI and logging, as far as the scripts call them.
// There is no physics world and no renderer: a host sends the collisions the engine would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
    }

    public enum KeyCode { None = 0, Escape = 27, Space = 32 }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return EngineLoop.keysNow.Contains(key); }
        public static bool anyKeyDown { get { return EngineLoop.keysNow.Count > 0; } }
    }

    public static class Screen
    {
        /// <summary>Settable here (stand-in only) so a host can pick the screen size.</summary>
        public static int width = 1280, height = 720;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Application
    {
        public static int loadedLevel { get { return EngineLoop.loadedLevel; } }
        public static string loadedLevelName { get { return EngineLoop.loadedLevel < EngineLoop.Scenes.Length ? EngineLoop.Scenes[EngineLoop.loadedLevel] : ""; } }

        /// <summary>The current scene's objects end at the end of this frame. Names match ignoring case.</summary>
        public static void LoadLevel(string name) { LoadLevel(Array.FindIndex(EngineLoop.Scenes, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)), name); }
        public static void LoadLevel(int index) { LoadLevel(index, "#" + index); }
        static void LoadLevel(int index, string shown)
        {
            if (index < 0 || index >= EngineLoop.Scenes.Length)
                Debug.LogError("Scene '" + shown + "' couldn't be loaded because it has not been added to the build settings.");
            else EngineLoop.pendingLevel = index;
        }
        public static void OpenURL(string url) { EngineLoop.OpenedURLs.Add(url); }
        public static void Quit() { EngineLoop.QuitCalled = true; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in this dictionary for the life of the process, and only ints are kept,
        /// whereas Unity saves PlayerPrefs to disk between sessions and also stores floats and
        /// strings.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static bool HasKey(string key) { return ints.ContainsKey(key); }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
        /// <summary>
        /// Draws nothing in this stub; Unity draws the ray as a line in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class GUI
    {
        public static void DrawTexture(Rect position, Texture image) { EngineLoop.Drawn.Add(new KeyValuePair<Rect, Texture>(position, image)); }
    }

    public class Texture : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class RuntimeAnimatorController : Object { }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

        /// <summary>Hits the ground plane y = 0 and nothing else.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            if (Math.Abs(direction.y) < 1e-6f || -origin.y / direction.y < 0f) return false;
            hitInfo.point = origin + direction * (-origin.y / direction.y);
            hitInfo.point.y = 0f;
            return true;
        }
    }

    /// <summary>
    /// AddForce changes velocity at once, even when isKinematic is set; Unity applies forces during
    /// the next physics step and does not move kinematic bodies with them.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public bool isKinematic;
        public bool useGravity = true;
        /// <summary>ForceMode.Force for one physics step.</summary>
        public void AddForce(Vector3 force) { velocity = velocity + force * (Time.fixedDeltaTime / mass); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class CharacterController : Collider { }

    public class Collision
    {
        public GameObject gameObject;
        public Collider collider;
        /// <summary>Stand-in only: a host makes the collision it sends with SendMessage.</summary>
        public Collision(GameObject other) { gameObject = other; collider = other.GetComponent<Collider>(); }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>Seen by the main camera: in front of it and inside the screen.</summary>
        public bool isVisible
        {
            get
            {
                var cam = Camera.main;
                if (!enabled || !gameObject.activeInHierarchy || cam == null) return false;
                var p = cam.WorldToScreenPoint(transform.position);
                return p.z > 0f && p.x >= 0f && p.x <= Screen.width && p.y >= 0f && p.y <= Screen.height;
            }
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float far = 1000f;
        public static Camera main
        {
            get { return EngineLoop.SceneComponents().OfType<Camera>().FirstOrDefault(c => c.live && c.tag == "MainCamera"); }
        }
        public Rect pixelRect { get { return new Rect(0f, 0f, Screen.width, Screen.height); } }

        /// <summary>Pinhole projection: pixels from the bottom-left, z the depth in front.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float f = Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            return new Vector3(Screen.width / 2f + p.x * f / p.z, Screen.height / 2f + p.y * f / p.z, p.z);
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// Set by Play and cleared only by Stop, so a clip never ends by itself here; Unity's
        /// isPlaying turns false once a non-looping clip finishes.
        /// </summary>
        bool playing;
        /// <summary>A source with no clip plays nothing.</summary>
        public bool isPlaying { get { return playing && clip != null; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { EngineLoop.ClipsPlayed.Add(clip); }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause;
        public static float volume = 1f;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public RuntimeAnimatorController runtimeAnimatorController;
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool v; return bools.TryGetValue(name, out v) && v; }
    }

    public class ParticleSystem : Component
    {
        float rate;
        public EmissionModule emission { get { return new EmissionModule(this); } }

        public struct EmissionModule
        {
            readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }
            public MinMaxCurve rateOverTime { get { return system.rate; } set { system.rate = value.constant; } }
        }

        public struct MinMaxCurve
        {
            public float constant;
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve { constant = constant }; }
        }
    }
}
