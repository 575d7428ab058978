/*
 * Fixes the 1280:750 camera aspect and loads the scene named loader when clicked.
 */
using UnityEngine;

public class SceneLoader : MonoBehaviour
{
    public string loader;
    // Use this for initialization
    void Start()
    {
        Camera.main.aspect = 1280f / 750f;
    }

    void OnMouseDown()
    {
        Application.LoadLevel(loader);
    }
}
