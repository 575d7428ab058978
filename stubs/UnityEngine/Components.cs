// A plain stand-in for the Unity engine, written from the scripts' calls; it is not Unity.
// Art, sound and colliders: blank placeholders that keep the values the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// The last clip played; a disabled source plays nothing.
        /// </summary>
        public AudioClip played { get; private set; }

        public void PlayOneShot(AudioClip clip)
        {
            if (enabled)
            {
                played = clip;
            }
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animator : Behaviour
    {
        readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public bool GetBool(string name)
        {
            return triggers.Contains(name);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    /// <summary>
    /// Camera.main is the camera on the object tagged "MainCamera". An orthographic camera of
    /// orthographicSize world units half-height, over a screen of pixelWidth by pixelHeight.
    /// </summary>
    public class Camera : Behaviour
    {
        public float aspect = 1024f / 600f;
        public float fieldOfView = 60;
        public float orthographicSize = 5;
        public int pixelHeight = 600;

        public static Camera main
        {
            get
            {
                GameObject[] cameras = GameObject.FindGameObjectsWithTag("MainCamera");
                return cameras.Length > 0 ? cameras[0].GetComponent<Camera>() : null;
            }
        }

        public int pixelWidth
        {
            get { return (int)(pixelHeight * aspect); }
        }

        /// <summary>
        /// A screen pixel to world units, at the camera's own depth plus the point's z.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x / pixelWidth * 2 - 1) * orthographicSize * aspect,
                eye.y + (position.y / pixelHeight * 2 - 1) * orthographicSize, eye.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(((position.x - eye.x) / (orthographicSize * aspect) + 1) / 2 * pixelWidth,
                ((position.y - eye.y) / orthographicSize + 1) / 2 * pixelHeight, position.z - eye.z);
        }
    }
}
