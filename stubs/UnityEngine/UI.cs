// A plain stand-in for the Unity engine, written from the scripts' calls; it is not Unity.
// UI elements: they keep what the scripts set, for the host to read.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
