// A plain stand-in for the Unity engine, written from the scripts' calls; it is not Unity.
// Values, time, input, random numbers, saved values and the application.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    public static class Time
    {
        /// <summary>
        /// Scaled seconds of this frame; inside FixedUpdate, the fixed step.
        /// </summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape,
        Q
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// Both ends included, in either order.
        /// </summary>
        public static float Range(float a, float b)
        {
            double unit = generator.Next() / (double)(int.MaxValue - 1);
            return (float)(a + (b - a) * unit);
        }

        /// <summary>
        /// The maximum excluded; equal ends give that value.
        /// </summary>
        public static int Range(int min, int max)
        {
            return min < max ? generator.Next(min, max) : min;
        }
    }

    /// <summary>
    /// Saved values, kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// The load takes effect at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Engine.Load(name);
        }

        public static void LoadLevel(int index)
        {
            Engine.Load(Engine.SceneName(index));
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }
}
