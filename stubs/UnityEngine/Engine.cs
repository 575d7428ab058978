// A plain stand-in for the Unity engine, written from the scripts' calls; it is not Unity.
// Engine is the host's part: the frame loop, coroutines, level loads and the player's input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal sealed class Routine
        {
            public GameObject owner;
            public IEnumerator body;
            public double resumeAt;
        }

        const float FixedStep = 0.02f;

        internal static List<GameObject> objects = new List<GameObject>();
        internal static HashSet<GameObject> destroying = new HashSet<GameObject>();
        static List<Routine> routines = new List<Routine>();
        static List<(string name, Action build)> scenes = new List<(string, Action)>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static string loading;
        static double scaledTime;
        static double fixedTime;

        public static bool quit { get; internal set; }

        /// <summary>
        /// A clean start: no objects, saved values, scenes or input, and time running.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            destroying.Clear();
            routines.Clear();
            scenes.Clear();
            touching.Clear();
            loading = null;
            scaledTime = 0;
            fixedTime = 0;
            quit = false;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            AudioListener.volume = 1;
            Input.mousePosition = new Vector3(0, 0, 0);
            Input.keysDown.Clear();
            PlayerPrefs.values.Clear();
            Application.loadedLevelName = null;
        }

        /// <summary>
        /// Adds a scene to the build list, at the next index; build creates its objects.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        internal static string SceneName(int index)
        {
            return scenes[index].name;
        }

        internal static void Load(string name)
        {
            loading = name;
        }

        /// <summary>
        /// An object kept out of the running scene, to be copied with Instantiate.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        /// <summary>
        /// One frame of the given real seconds: Start, FixedUpdate and the physics every 0.02 s of
        /// scaled time, Update, coroutines, then destroys and a level load.
        /// </summary>
        public static void Frame(float seconds = 1 / 60f)
        {
            foreach (MonoBehaviour b in Behaviours())
            {
                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            float scaled = seconds * Time.timeScale;
            fixedTime += scaled;
            while (fixedTime >= FixedStep - 1e-6)
            {
                fixedTime -= FixedStep;
                Time.deltaTime = FixedStep;
                foreach (MonoBehaviour b in Behaviours())
                {
                    if (b.started)
                    {
                        Send(b, "FixedUpdate");
                    }
                }
                Physics();
            }
            Time.deltaTime = scaled;
            scaledTime += scaled;
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started)
                {
                    Send(b, "Update");
                }
            }
            foreach (Routine r in routines.ToArray())
            {
                if (r.resumeAt <= scaledTime + 1e-6)
                {
                    Resume(r);
                }
            }
            EndFrame();
        }

        /// <summary>
        /// Frames for the given real seconds, or until Application.Quit.
        /// </summary>
        public static void Run(float seconds, float frame = 1 / 60f)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0 && !quit; i--)
            {
                Frame(frame);
            }
        }

        /// <summary>
        /// A click: OnMouseDown on an active object with an enabled collider.
        /// </summary>
        public static void Click(GameObject target)
        {
            if (Clickable(target))
            {
                SendAll(target, "OnMouseDown");
            }
        }

        /// <summary>
        /// A drag to a screen point: the mouse, which has no depth, moves there and the object gets
        /// OnMouseDrag.
        /// </summary>
        public static void Drag(GameObject target, Vector3 screenPoint)
        {
            Input.mousePosition = new Vector3(screenPoint.x, screenPoint.y, 0);
            if (Clickable(target))
            {
                SendAll(target, "OnMouseDrag");
            }
        }

        /// <summary>
        /// A key press, seen by GetKeyDown in the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            Input.keysDown.Add(key);
        }

        internal static void Resume(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            WaitForSeconds wait = r.body.Current as WaitForSeconds;
            r.resumeAt = scaledTime + (wait != null ? wait.seconds : 0);
            if (!routines.Contains(r))
            {
                routines.Add(r);
            }
        }

        static bool Clickable(GameObject target)
        {
            Collider2D collider = target.GetComponent<Collider2D>();
            return target.activeSelf && !target.destroyed && collider != null && collider.enabled;
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeSelf && !go.destroyed)
                {
                    foreach (Component c in go.components)
                    {
                        if (c is MonoBehaviour b && b.enabled)
                        {
                            list.Add(b);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Unity calls the message methods by name, private ones included.
        /// </summary>
        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }

        static void SendAll(GameObject target, string message, params object[] args)
        {
            foreach (Component c in target.components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Send(b, message, args);
                }
            }
        }

        /// <summary>
        /// An object's box entering another's calls that object's OnTriggerEnter2D with the box.
        /// </summary>
        static void Physics()
        {
            List<BoxCollider2D> boxes = new List<BoxCollider2D>();
            foreach (GameObject go in objects)
            {
                BoxCollider2D box = go.GetComponent<BoxCollider2D>();
                if (go.activeSelf && !go.destroyed && box != null && box.enabled)
                {
                    boxes.Add(box);
                }
            }
            HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
            foreach (BoxCollider2D a in boxes)
            {
                foreach (BoxCollider2D b in boxes)
                {
                    Vector3 pa = a.transform.position, pb = b.transform.position;
                    if (a != b && Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2)
                    {
                        now.Add((a.gameObject, b.gameObject));
                        if (!touching.Contains((a.gameObject, b.gameObject)))
                        {
                            SendAll(a.gameObject, "OnTriggerEnter2D", b);
                        }
                    }
                }
            }
            touching = now;
        }

        /// <summary>
        /// Destroys take effect; a level load destroys every object not kept and builds the new scene.
        /// </summary>
        static void EndFrame()
        {
            Input.keysDown.Clear();
            string name = loading;
            loading = null;
            foreach (GameObject go in objects)
            {
                go.destroyed = destroying.Contains(go) || (name != null && !go.kept);
            }
            destroying.Clear();
            objects.RemoveAll(go => go.destroyed);
            routines.RemoveAll(r => r.owner.destroyed);
            if (name != null)
            {
                touching.Clear();
                Application.loadedLevelName = name;
                scenes.Find(s => s.name == name).build?.Invoke();
            }
        }
    }
}
