// A plain stand-in for the Unity engine, written from the scripts' calls; it is not Unity.
// The scene's objects and their components.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// Puts an active copy of a GameObject, with its components and their field values, into the
        /// scene; fields that pointed at the original or its components point at the copy's.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Unity copies only serialized fields and leaves the rest at their defaults. This stub
            // copies every instance field, private ones included, and ignores the rotation
            // argument.
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            map[source] = copy;
            List<(Component from, Component to)> pairs = new List<(Component, Component)>();
            foreach (Component c in source.components)
            {
                Component to = c is Transform ? copy.transform : copy.AddComponent(c.GetType());
                map[c] = to;
                pairs.Add((c, to));
            }
            foreach ((Component from, Component to) in pairs)
            {
                for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (var field in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(from);
                        if (value != null && map.TryGetValue(value, out object mapped))
                        {
                            value = mapped;
                        }
                        field.SetValue(to, value);
                    }
                }
            }
            copy.transform.position = position;
            return copy;
        }

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only GameObjects are accepted here, unlike Unity, whose Destroy also removes a
            // single component.
            Engine.destroying.Add((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Engine.objects)
            {
                // Only the first T on each object is returned, whereas Unity returns every one.
                if (go.activeSelf && go.GetComponent<T>() != null)
                {
                    found.Add(go.GetComponent<T>());
                }
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool destroyed;

        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws for a tag that is not
        /// defined.
        /// </summary>
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        /// <summary>
        /// Creates the object in the running scene.
        /// </summary>
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene)
            {
                Engine.objects.Add(this);
            }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            // Unlike Unity, no Awake or OnEnable is sent when a component is added, so scripts
            // first run from Engine.Frame's Start.
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// Active objects only.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(go => go.activeSelf && go.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.objects.FindAll(go => go.activeSelf && go.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool started;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }

        public string tag
        {
            get { return owner.tag; }
            set { owner.tag = value; }
        }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine to its first yield; the engine resumes it when its wait is over.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(new Engine.Routine { owner = owner, body = routine });
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
