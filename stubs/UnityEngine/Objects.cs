/*
 * Stand-in for the Unity engine, not the engine itself: objects, their components and the scripts
 * on them, as far as the game's scripts use them. Engine.cs runs them as the Unity player does.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Takes effect at the end of the first frame that is at least t seconds later.
        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj is GameObject target)
            {
                target.destroyAt = Time.time + t;
            }
        }

        // Copies the object with its components and their field values, as a new active object.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script)
                {
                    script.awoken = script.started = false;
                }
                copy.components.Add(clone);
            }
            foreach (MonoBehaviour script in copy.GetComponents<MonoBehaviour>())
            {
                Engine.Awake(script);
            }
            return copy;
        }

        // Given a component, marks the component's object.
        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();
        internal bool kept;
        internal float destroyAt = float.PositiveInfinity;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        // Active objects only, as in Unity.
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        // Awake runs at once on an active object; an inactive one runs it when it first starts.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf && component is MonoBehaviour script)
            {
                Engine.Awake(script);
            }
            return component;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        // Its own object first, then the parents.
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T component = t.gameObject.GetComponent<T>();
                if (component != null)
                {
                    return component;
                }
            }
            return default;
        }
    }

    // A disabled script gets no Update, and a disabled collider no contacts.
    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
        // The turns made so far, in degrees about each axis; right for turns about one axis at a
        // time, which is all the scripts make.
        public Vector3 eulerAngles;

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Vector3 k = axis / Vector3.Distance(axis, new Vector3(0f, 0f, 0f));
            Vector3 v = position - point;
            double radians = angle * System.Math.PI / 180.0;
            float cos = (float)System.Math.Cos(radians), sin = (float)System.Math.Sin(radians);
            float dot = k.x * v.x + k.y * v.y + k.z * v.z;
            Vector3 cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
            position = point + v * cos + cross * sin + k * (dot * (1f - cos));
            Vector3 turned = eulerAngles + k * angle;
            eulerAngles = new Vector3((turned.x % 360f + 360f) % 360f, (turned.y % 360f + 360f) % 360f, (turned.z % 360f + 360f) % 360f);
        }
    }
}
