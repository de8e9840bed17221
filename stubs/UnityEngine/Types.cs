// Stand-in for the Unity engine's values, components and static services that the game's
// scripts use: vectors, colours, renderers, physics parts, sound, time, input, saved prefs.
using System;
using System.Collections.Generic;
using System.Globalization;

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

        public static Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public static Vector3 down
        {
            get { return new Vector3(0, -1, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            // Prints at most two decimals and drops trailing zeros, so (0, 0, 20); Unity prints a
            // fixed number of decimals.
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
        }
    }

    // Kept as Euler angles.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }

        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color blue { get { return new Color(0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1); } }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
        }
    }

    public class Material : Object
    {
        public Color color;
    }

    public class Renderer : Component
    {
        // Each renderer holds its own material.
        public Material material = new Material();
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Animator : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Only writes the clip's name to the console; Unity plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("Sound " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Here this is a plain field that the host sets; in Unity it is read-only.
        /// </summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        // The key the host pressed, down for the one frame after.
        internal static KeyCode? down;

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory only, until DeleteAll or the end of the process; Unity writes
        /// them to disk.
        /// </summary>
        internal static SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return saved.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static string identifier;
        public static event Action quitting;

        /// <summary>
        /// Prints the address instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Open " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            if (quitting != null)
            {
                quitting();
            }
        }
    }
}
