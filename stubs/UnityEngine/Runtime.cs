// Stand-in for the Unity engine (UnityEngine): time, input, application, screen, camera, animation,
// audio and rendering state. Nothing is played or drawn; the host (StandIn.Host) sets what a device would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;
        public static float time { get; internal set; }
    }

    public enum KeyCode { None, Escape, LeftArrow, RightArrow, UpArrow, DownArrow, A, D, W, S, Space, LeftControl }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    // Its state is the host's: keys held, pressed or released this frame, the mouse and the touches.
    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        internal static readonly bool[] mouse = new bool[3];
        public static Vector3 mousePosition { get; set; }
        public static List<Touch> touches = new List<Touch>();

        public static bool anyKey => held.Count > 0 || mouse.Any(m => m);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetMouseButton(int button) => mouse[button];
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];

        public static float GetAxisRaw(string axis)
        {
            // Any axis name other than "Horizontal" reads the vertical keys; Unity throws for an
            // axis that is not set up.
            bool plus = axis == "Horizontal" ? held.Contains(KeyCode.RightArrow) || held.Contains(KeyCode.D) : held.Contains(KeyCode.UpArrow) || held.Contains(KeyCode.W);
            bool minus = axis == "Horizontal" ? held.Contains(KeyCode.LeftArrow) || held.Contains(KeyCode.A) : held.Contains(KeyCode.DownArrow) || held.Contains(KeyCode.S);
            return (plus ? 1 : 0) - (minus ? 1 : 0);
        }
        /// <summary>
        /// Returns the raw -1, 0 or 1 with no smoothing, unlike Unity, which eases the value toward
        /// the keys.
        /// </summary>
        public static float GetAxis(string axis) => GetAxisRaw(axis);

        // "Fire1" is the left control key.
        public static bool GetButtonDown(string button) => button == "Fire1" && down.Contains(KeyCode.LeftControl);
        public static bool GetButtonUp(string button) => button == "Fire1" && up.Contains(KeyCode.LeftControl);
    }

    public static class Application
    {
        static string dataPath;
        /// <summary>
        /// Settable here but read-only in Unity; the default folder is created on every read.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                dataPath ??= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BoxGame");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set => dataPath = value;
        }
        public static string lastOpenedURL { get; internal set; }
        public static bool isQuitting { get; internal set; }

        public static void OpenURL(string url)
        {
            lastOpenedURL = url;
            Console.WriteLine("[open] " + url);
        }

        public static void Quit()
        {
            Host.SendMessage("OnApplicationQuit");
            isQuitting = true;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Settable here; read-only in Unity.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>
        /// Draws nothing; Unity draws the ray in the editor's scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main => Host.Live.Where(g => g.activeInHierarchy && g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }

    public class Canvas : Behaviour
    {
        public float scaleFactor = 1;
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    // Keeps its parameters; it plays no clip and fires no event. The host sets deltaPosition.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1;
        public bool applyRootMotion;
        public Vector3 deltaPosition { get; set; }

        public void SetTrigger(string name) => parameters[name] = true;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        /// <summary>
        /// dampTime and deltaTime are ignored and the value is set at once; Unity moves it toward
        /// the value over dampTime.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0;
        /// <summary>
        /// normalizedTime is always 0 here, since no clip plays.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo();
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public void Play() { isPlaying = true; isPaused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
        public void UnPause() { if (isPaused) { isPlaying = true; isPaused = false; } }
        public void PlayOneShot(AudioClip oneShot) { }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        Material own;
        // The first read gives this renderer a material of its own.
        public Material material
        {
            get => own ??= new Material();
            set => own = value;
        }
    }

    public class MeshRenderer : Renderer { }

    public class Sprite : Object { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static event Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
        internal static string active = "";
        public static Scene GetActiveScene() => new Scene { name = active };
        // The load happens at the end of the frame.
        public static void LoadScene(string sceneName) => Host.pendingScene = sceneName;
        internal static void RaiseLoaded() => sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
    }
}
