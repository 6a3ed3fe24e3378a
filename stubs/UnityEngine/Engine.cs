/*
 * Stand-in for the Unity engine, not the engine itself: the host's side, what the Unity player
 * does. Frame() runs one frame: Start for scripts that have not started, Update, the trigger
 * contacts, then the destroys that are due, a pending level load and the clock. scenes maps a
 * level's name to the code that builds its objects, in place of a scene file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        internal static string pendingLevel;
        private static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        public static void Reset()
        {
            objects.Clear();
            contacts.Clear();
            pendingLevel = null;
            Application.loadedLevelName = null;
            Time.time = 0f;
            Time.deltaTime = 1f / 60f;
            Input.Clear();
        }

        public static void Frame()
        {
            Input.NextFrame();
            foreach (MonoBehaviour script in Active<MonoBehaviour>())
            {
                if (!script.started)
                {
                    script.started = true;
                    Awake(script);
                    Call(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>())
            {
                if (script.started && script.enabled)
                {
                    Call(script, "Update");
                }
            }
            Touch();
            objects.RemoveAll(o => o.destroyAt <= Time.time);
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                objects.RemoveAll(o => !o.kept);
                Application.loadedLevelName = level;
                if (scenes.TryGetValue(level, out Action build))
                {
                    build();
                }
            }
            contacts.RemoveWhere(c => !objects.Contains(c.Item1.gameObject) || !objects.Contains(c.Item2.gameObject));
            Time.time += Time.deltaTime;
        }

        internal static void Awake(MonoBehaviour script)
        {
            if (!script.awoken)
            {
                script.awoken = true;
                Call(script, "Awake");
            }
        }

        // The components of one kind on the active objects, as they stand when called.
        private static List<T> Active<T>()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<T>()).ToList();
        }

        // Two colliders touch while their centres lie within the sum of their radii.
        private static void Touch()
        {
            List<Collider2D> colliders = Active<Collider2D>().Where(c => c.enabled).ToList();
            HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    Vector3 apart = a.transform.position - b.transform.position;
                    apart.z = 0f;
                    if (a.gameObject != b.gameObject && Vector3.Distance(apart, new Vector3(0f, 0f, 0f)) <= a.radius + b.radius)
                    {
                        touching.Add((a, b));
                        Contact(a, b, contacts.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
                    }
                }
            }
            foreach ((Collider2D a, Collider2D b) in contacts.Where(c => !touching.Contains(c)).ToList())
            {
                Contact(a, b, "OnTriggerExit2D");
            }
            contacts = touching;
        }

        private static void Contact(Collider2D a, Collider2D b, string message)
        {
            foreach (MonoBehaviour script in a.GetComponents<MonoBehaviour>())
            {
                Call(script, message, b);
            }
            foreach (MonoBehaviour script in b.GetComponents<MonoBehaviour>())
            {
                Call(script, message, a);
            }
        }

        // Callbacks are found by name, as Unity does; an exception is written out and the frame
        // goes on, as in Unity's console.
        private static void Call(MonoBehaviour script, string name, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
