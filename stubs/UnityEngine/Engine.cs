// Stand-in for the Unity engine's player loop, as the host drives it: scene loading, the
// messages found by name (Awake, OnEnable, Start, Update, triggers, collisions), coroutines,
// Invoke, time and key presses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public double until;
        }

        internal class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
        }

        public static List<GameObject> objects = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<Routine> routines = new List<Routine>();
        internal static List<Timer> timers = new List<Timer>();
        static List<GameObject[]> contacts = new List<GameObject[]>();
        // Scaled seconds since the start.
        internal static double clock;
        static int frame;
        static bool building;
        internal static string nextScene;

        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            contacts.RemoveAll(c => c[0].destroyed || c[1].destroyed);
            foreach (GameObject[] contact in contacts.ToArray())
            {
                Send(contact[0], "OnTriggerStay", contact[1].GetComponent<Collider>());
            }
            StartAll();
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (behaviour.live && behaviour.started)
                {
                    Call(behaviour, "Update", null);
                }
            }
            timers.RemoveAll(t => t.owner.gameObject.destroyed);
            foreach (Timer timer in timers.ToArray())
            {
                // Remove fails for a timer that an earlier one cancelled.
                if (timer.at <= clock && timers.Remove(timer))
                {
                    Call(timer.owner, timer.method, null);
                }
            }
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.frame < frame && routine.until <= clock)
                {
                    routines.Remove(routine);
                    Resume(routine);
                }
            }
            Input.down = null;
            if (nextScene != null)
            {
                Load(nextScene);
            }
        }

        // Start for each behaviour that has become enabled on an active object, until none is left.
        static void StartAll()
        {
            bool starting = true;
            while (starting)
            {
                starting = false;
                foreach (MonoBehaviour behaviour in Behaviours())
                {
                    if (behaviour.live && !behaviour.started)
                    {
                        behaviour.started = starting = true;
                        Call(behaviour, "Start", null);
                    }
                }
            }
        }

        // Runs the routine to its next yield.
        internal static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.frame = frame;
            routine.until = clock + (wait == null ? 0 : wait.seconds);
            routines.Add(routine);
        }

        // Every object not kept by DontDestroyOnLoad goes, then the scene's builder runs.
        public static void Load(string scene)
        {
            nextScene = null;
            foreach (GameObject gameObject in objects.ToArray())
            {
                if (gameObject.transform.parent == null && !gameObject.kept)
                {
                    Destroy(gameObject);
                }
            }
            building = true;
            scenes[scene]();
            building = false;
            Refresh();
            // So the scene is shown as its Start methods leave it.
            StartAll();
        }

        internal static void Destroy(GameObject gameObject)
        {
            foreach (GameObject other in objects.ToArray())
            {
                for (Transform t = other.transform; t != null; t = t.parent)
                {
                    if (t.gameObject == gameObject)
                    {
                        other.destroyed = true;
                        objects.Remove(other);
                        break;
                    }
                }
            }
        }

        // Awake once, then OnEnable each time a behaviour becomes enabled on an active object.
        internal static void Refresh()
        {
            if (building)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                bool live = behaviour.enabled && behaviour.gameObject.activeInHierarchy;
                if (live && !behaviour.live)
                {
                    behaviour.live = true;
                    // Awake here also waits for the behaviour to be enabled, whereas Unity calls
                    // Awake once the object is active even if the script is disabled.
                    if (!behaviour.awoken)
                    {
                        behaviour.awoken = true;
                        Call(behaviour, "Awake", null);
                    }
                    Call(behaviour, "OnEnable", null);
                }
                // Unlike Unity, no OnDisable is sent when a behaviour stops being live.
                behaviour.live = live;
            }
        }

        // Only an object with a collider touches a trigger.
        public static void BeginContact(GameObject trigger, GameObject other)
        {
            if (other.GetComponent<Collider>() != null)
            {
                contacts.Add(new[] { trigger, other });
                Send(trigger, "OnTriggerEnter", other.GetComponent<Collider>());
            }
        }

        public static void EndContact(GameObject trigger, GameObject other)
        {
            if (contacts.RemoveAll(c => c[0] == trigger && c[1] == other) > 0)
            {
                Send(trigger, "OnTriggerExit", other.GetComponent<Collider>());
            }
        }

        public static void Collide(GameObject gameObject, GameObject other)
        {
            Send(gameObject, "OnCollisionEnter", new Collision { gameObject = other });
        }

        public static void PressKey(KeyCode key)
        {
            Input.down = key;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour)
                    {
                        behaviours.Add((MonoBehaviour)component);
                    }
                }
            }
            return behaviours;
        }

        static void Send(GameObject gameObject, string method, object argument)
        {
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour)
                {
                    Call((MonoBehaviour)component, method, argument);
                }
            }
        }

        // Calls a method found by name, public or private, with its one argument if it takes one.
        internal static object Call(MonoBehaviour behaviour, string method, object argument)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null)
            {
                return null;
            }
            object[] arguments = info.GetParameters().Length == 0 ? null : new[] { argument };
            // Unity logs an exception thrown by a message and goes on with the others. Here the
            // exception leaves Frame or Load at once, which skips the rest of that frame.
            return info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Loads at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            Engine.nextScene = sceneName;
        }

        /// <summary>
        /// Returns nothing and loads as LoadScene does; Unity's version returns an AsyncOperation
        /// and loads in the background.
        /// </summary>
        public static void LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
        }
    }
}
