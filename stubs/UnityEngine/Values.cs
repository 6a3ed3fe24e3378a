/*
 * Stand-in for the Unity engine, not the engine itself: the values, static services and plain
 * components that the game's scripts call. Each keeps what the scripts set, so the host can read
 * it back; the host sets input, the clock and the screen here.
 */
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        // Returns the target itself once it is within one step.
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float distance = Distance(current, target);
            return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
        }
    }

    // Rotations are not modelled: Instantiate takes one and leaves it aside.
    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    // Press and Click hold for the next frame only; SetAxis holds until changed.
    public static class Input
    {
        private static HashSet<string> down = new HashSet<string>(), next = new HashSet<string>();
        private static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void Press(string key) => next.Add(key);
        public static void Click(int button) => next.Add("mouse " + button);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetMouseButtonDown(int button) => down.Contains("mouse " + button);
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

        internal static void NextFrame()
        {
            down = next;
            next = new HashSet<string>();
        }

        internal static void Clear()
        {
            down.Clear();
            next.Clear();
            axes.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime = 1f / 60f;
        public static float time;
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        // Both ends in.
        public static float Range(float min, float max) => min + (max - min) * generator.Next(0x1000001) / 0x1000000;

        // The upper end out.
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Application
    {
        public static string loadedLevelName;

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;
    }

    public class Animator : Component
    {
        private Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => flags[name] = value;
        public bool GetBool(string name) => flags.TryGetValue(name, out bool value) && value;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Collider2D : Behaviour
    {
        public float radius = 0.5f;
    }

    // A blank clip: only its name.
    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    // Loads at the end of the frame.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.pendingLevel = sceneName;
    }
}
