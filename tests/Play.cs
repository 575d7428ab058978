using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine and builds the objects a scene would hold.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        Engine.Reset();
    }

    protected static GameObject MainCamera()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        return camera;
    }

    protected static GameObject Clickable(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<BoxCollider2D>();
        return go;
    }

    protected static Option SoundButton(string key)
    {
        GameObject button = Clickable(key);
        Option option = button.AddComponent<Option>();
        option.pict = button.AddComponent<SpriteRenderer>();
        option.enablesound = new Sprite();
        option.disablesound = new Sprite();
        option.SimpanSound = key;
        return option;
    }

    protected static Text Label(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    /// <summary>
    /// Registers the scene and loads it, as a level load would; its objects start in the next frame.
    /// </summary>
    protected static void Load(string name, Action build)
    {
        Engine.AddScene(name, build);
        Application.LoadLevel(name);
        Engine.Frame();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// A round's timer with its Text, four popups and a GameManager holding the given score.
    /// </summary>
    protected static (GameObject[] popups, Text label) Round(Type timer, int score)
    {
        MainCamera();
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.ScoreTxt = Label("Score");
        manager.score = score;
        GameObject clock = new GameObject("Timer");
        Text label = clock.AddComponent<Text>();
        dynamic script = clock.AddComponent(timer);
        script.manager = manager;
        GameObject[] popups = { new GameObject("WinPopUp"), new GameObject("Win1PopUp"), new GameObject("Win2PopUp"), new GameObject("LosePopUp") };
        script.WinPopUp = popups[0];
        script.Win1PopUp = popups[1];
        script.Win2PopUp = popups[2];
        script.LosePopUp = popups[3];
        return (popups, label);
    }

    protected static string Shown(GameObject[] popups)
    {
        return Array.Find(popups, p => p.activeSelf)?.name;
    }
}
