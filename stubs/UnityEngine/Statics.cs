// Stand-in for the Unity engine (UnityEngine): saved settings, scene loading, time, the phone's
// accelerometer, the log, maths and vectors, as the game's scripts call them.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void Save() { }
        public static void DeleteAll() { values.Clear(); }
    }

    /// <summary>No scenes exist: loading one empties the scene and names it.</summary>
    public static class Application
    {
        public static string loadedLevelName { get; private set; } = "";

        public static void LoadLevel(string name)
        {
            Engine.Clear();
            loadedLevelName = name;
        }

        public static AsyncOperation LoadLevelAsync(string name) { return new AsyncOperation(name); }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public class AsyncOperation
    {
        readonly string scene;
        /// <summary>
        /// Starts false, whereas Unity's default is true, so here a scene loads only once a script
        /// sets it true.
        /// </summary>
        bool allow;
        internal AsyncOperation(string scene) { this.scene = scene; }

        /// <summary>The scene loads when this turns true.</summary>
        public bool allowSceneActivation
        {
            get { return allow; }
            set { allow = value; if (value) Application.LoadLevel(scene); }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Fixed at 0.02 s, Unity's default, but read-only here, whereas Unity lets scripts set it.
        /// </summary>
        public static float fixedDeltaTime { get { return 0.02f; } }
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        /// <summary>Settable: it stands for the phone's accelerometer.</summary>
        public static Vector3 acceleration { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
        public static float Abs(float f) { return System.Math.Abs(f); }
        public static int RoundToInt(float f) { return (int)System.Math.Round(f); }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
        public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }
        /// <summary>
        /// Only an exact zero length gives zero, whereas Unity also returns zero for lengths below
        /// 0.00001.
        /// </summary>
        public Vector3 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : zero; } }
        public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
    }
}
