// Stand-in for the Unity engine's plain types: vectors, time, input, the cursor, the application,
// random numbers, the log, coroutine waits and the inspector attributes. Input.Press and Input.Hold
// are the host's own: they press a key for the next frame and hold an axis.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>The point t of the way from a to b, t clamped to 0..1.</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public static class Time
    {
        internal static double now;
        static float scale = 1f;

        public static float time => (float)now;
        public static float deltaTime { get; internal set; }

        public static float timeScale
        {
            get => scale;
            set => Host.Change(ref scale, value, $"time scale {value}");
        }
    }

    public enum KeyCode { E, P, Escape, Tab }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        public static void Press(KeyCode key) => pressed.Add(key);

        public static void Hold(string axisName, float value) => axes[axisName] = value;
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        static CursorLockMode mode;

        public static bool visible = true;

        public static CursorLockMode lockState
        {
            get => mode;
            set => Host.Change(ref mode, value, $"cursor {value}");
        }
    }

    public static class Application
    {
        /// <summary>Set once the game asks to quit, so the host stops.</summary>
        public static bool hasQuit;

        public static void Quit()
        {
            hasQuit = true;
            Host.Log("quit");
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max) => min + (max - min) * random.Next(0x1000001) / 0x1000000;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log(message.ToString());
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class TextArea : Attribute { }
}
