/*
 * Plays a short session of the game by doing what Unity would do for its scripts, while the
 * scripts print the results. Main registers three scene builders with Engine.AddScene. It then
 * goes from the splash screen to the household level menu, into level 1 and back to the menu. Each
 * builder fills the static fields that Main, Play and PrintLevels read. A load only takes effect
 * at the end of an Engine.Frame, so every load is followed by a frame before the new scene's
 * fields are used. Play clicks the bags and drags the litter until the round's timer shows a
 * popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game's scripts: builds the objects the scenes would hold, runs the
/// stand-in's loop and gives the player's input. Everything printed comes from the scripts.
/// </summary>
static class Program
{
    /// <summary>
    /// Tags and BinTypes run in parallel, so index i pairs a litter tag with the bin script that
    /// takes it. For example, index 3 pairs "logam" with Logam, and both Household1 and Play rely
    /// on this order.
    /// </summary>
    static readonly string[] Tags = { "organik", "nonOrganik", "kaca", "logam", "plastik", "paper", "non-rec" };
    static readonly Type[] BinTypes = { typeof(Organik), typeof(NonOrganik), typeof(Kaca), typeof(Logam), typeof(Plastik), typeof(Paper), typeof(nonrec) };
    // Art is a blank placeholder.
    static readonly Sprite Blank = new Sprite();

    /// <summary>
    /// The scene builders set these fields, and Main and Play read them. Each build replaces them
    /// with that scene's objects, so they only hold valid objects after the frame that built the
    /// scene.
    /// </summary>
    static Text coinText, countdown, score;
    static GameObject[] levels, popups;
    static ButtonManager buttons;
    static Dictionary<string, GameObject> bins;

    static void Main()
    {
        Engine.AddScene("Splash", Splash);
        Engine.AddScene("MenuHousehold", MenuHousehold);
        Engine.AddScene("Household1", Household1);
        // LoadLevel only marks the load, and the Frame after it builds the Splash scene at the end
        // of that frame.
        Application.LoadLevel("Splash");
        Engine.Frame();
        // The splash scene loads MenuHousehold on its own timer, and 3.5 seconds of frames is long
        // enough for that.
        Engine.Run(3.5f);
        Console.WriteLine("Splash screen loaded " + Application.loadedLevelName);
        // This extra frame is the menu scripts' first frame, which sets each level's lock before
        // PrintLevels reads it.
        Engine.Frame();
        PrintLevels();
        // On a fresh start only level 1 is open, because unlockLevelHousehold defaults to 1. Its
        // SceneLoader marks Household1, and the next frame builds that scene.
        Engine.Click(levels[0]);
        Engine.Frame();
        Console.WriteLine("Level 1 clicked, loaded " + Application.loadedLevelName);
        Play();
        // Play returns only once a popup is active, so Array.Find cannot give null here.
        Console.WriteLine("Round over: " + Array.Find(popups, p => p.activeSelf).name + " shown, coin "
            + PlayerPrefs.GetInt("coin", 0) + ", unlockLevelHousehold " + PlayerPrefs.GetInt("unlockLevelHousehold", 1));
        buttons.ListMenu();
        // The first frame builds the menu, and the second runs its scripts, so the locks reflect
        // the unlock the round just saved.
        Engine.Frame();
        Engine.Frame();
        Console.WriteLine("ListMenu loaded " + Application.loadedLevelName);
        PrintLevels();
    }

    static void Play()
    {
        // FindObjectsOfType returns the same bags and items every frame until they are destroyed,
        // so handled keeps each one from being clicked or dragged twice.
        HashSet<GameObject> handled = new HashSet<GameObject>();
        bool wrongGiven = false, paused = false;
        string printed = null;
        do
        {
            // Prefabs made by Engine.Prefab are never in the scene's object list, so only spawned
            // copies are found here.
            foreach (Drop bag in UnityEngine.Object.FindObjectsOfType<Drop>())
            {
                if (handled.Add(bag.gameObject))
                {
                    Engine.Click(bag.gameObject);
                }
            }
            foreach (DragDrop item in UnityEngine.Object.FindObjectsOfType<DragDrop>())
            {
                if (handled.Add(item.gameObject))
                {
                    // The first item goes, once, to the wrong bin.
                    string bin = wrongGiven ? item.tag : Tags[(Array.IndexOf(Tags, item.tag) + 1) % Tags.Length];
                    wrongGiven = true;
                    // The bin's world position is turned into a screen point so the drag puts the
                    // item on the bin's collider, and a later physics step raises the bin's
                    // trigger.
                    Engine.Drag(item.gameObject, Camera.main.WorldToScreenPoint(bins[bin].transform.position));
                }
            }
            Engine.Frame();
            // The null check guards int.Parse until the timer first writes its text. printed stops
            // a value printing twice, so "40" prints once over its many frames and "39" never
            // prints.
            if (countdown.text != printed && countdown.text != null && int.Parse(countdown.text) % 10 == 0)
            {
                printed = countdown.text;
                Console.WriteLine("Time " + countdown.text + ", score " + score.text);
            }
            // paused makes this happen only once, when the timer reads 25.
            if (!paused && countdown.text == "25")
            {
                paused = true;
                buttons.Pause();
                // Pause sets the time scale to zero, so these 3 real seconds add no scaled time
                // and the time printed next still reads 25.
                Engine.Run(3);
                Console.WriteLine("Paused for 3 seconds: time " + countdown.text + ", pause panel shown " + buttons.panelpause.activeSelf);
                buttons.Continue();
            }
        }
        while (!Array.Exists(popups, p => p.activeSelf));
    }

    static void PrintLevels()
    {
        // The menu writes the coin count with a leading space, so 150 coins read "coins 150:".
        string line = "Household menu, coins" + coinText.text + ":";
        for (int i = 0; i < levels.Length; i++)
        {
            // The collider, not the sprite, tells open from locked here, because GambarLock is the
            // same Blank sprite every level already shows.
            line += " " + (i + 1) + (levels[i].GetComponent<BoxCollider2D>().enabled ? " open" : " locked");
        }
        Console.WriteLine(line);
    }

    static GameObject MainCamera()
    {
        GameObject camera = new GameObject("Main Camera");
        // Camera.main finds the camera by this tag, and Play's WorldToScreenPoint call goes
        // through it.
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        return camera;
    }

    static Text Label(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    static void Splash()
    {
        // Splashscreen sits on the camera object, whose field of view it changes.
        MainCamera().AddComponent<Splashscreen>();
        GameObject music = new GameObject("BGM");
        // BGMScript keeps this object across level loads, so no later scene builds music of its
        // own.
        music.tag = "bgm";
        music.AddComponent<AudioSource>();
        music.AddComponent<BGMScript>();
    }

    static void MenuHousehold()
    {
        MainCamera();
        MenuHouseholdScript menu = new GameObject("Menu").AddComponent<MenuHouseholdScript>();
        menu.CoinTxt = coinText = Label("Coin");
        menu.GambarLock = Blank;
        levels = new GameObject[6];
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i] = new GameObject("Level" + (i + 1));
            levels[i].AddComponent<SpriteRenderer>().sprite = Blank;
            levels[i].AddComponent<BoxCollider2D>();
            levels[i].AddComponent<SceneLoader>().loader = "Household" + (i + 1);
        }
        menu.Buttons = levels;
    }

    static void Household1()
    {
        MainCamera();
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        // With maxScore 200, the score label reads "10/200" after one right drop.
        manager.ScoreTxt = score = Label("Score");
        manager.maxScore = 200;
        GameObject timer = new GameObject("Timer");
        // TimeScript writes the time left into the Text on its own object, which Play reads as
        // countdown.
        countdown = timer.AddComponent<Text>();
        TimeScript time = timer.AddComponent<TimeScript>();
        time.manager = manager;
        // The popups are in the order Win, Win1, Win2, Lose, and a round that scores 200 ends on
        // WinPopUp.
        popups = new[] { new GameObject("WinPopUp"), new GameObject("Win1PopUp"), new GameObject("Win2PopUp"), new GameObject("LosePopUp") };
        time.WinPopUp = popups[0];
        time.Win1PopUp = popups[1];
        time.Win2PopUp = popups[2];
        time.LosePopUp = popups[3];
        buttons = new GameObject("ButtonManager").AddComponent<ButtonManager>();
        buttons.buttonpause = new GameObject("ButtonPause");
        buttons.panelpause = new GameObject("PanelPause");
        buttons.panelback = new GameObject("PanelBack");

        GameObject[] litter = Array.ConvertAll(Tags, tag =>
        {
            // Each litter prefab stays out of the scene, and Instantiate copies its tag onto every
            // spawned item, which Play then uses to pick a bin.
            GameObject item = Engine.Prefab("Sampah " + tag);
            item.tag = tag;
            item.AddComponent<BoxCollider2D>();
            item.AddComponent<DragDrop>();
            return item;
        });
        GameObject[] bags = Array.ConvertAll(new[] { "KantongPutih", "KantongMerah", "KantongHitam" }, name =>
        {
            GameObject bag = Engine.Prefab(name);
            bag.AddComponent<BoxCollider2D>();
            Drop drop = bag.AddComponent<Drop>();
            // Every bag gets all seven litter prefabs.
            drop.namaKantongSampah = name;
            drop.sampah = litter;
            return bag;
        });
        GameObject person = Engine.Prefab("Orang");
        // orang points at the prefab itself, and Instantiate repoints it at the clone, so each
        // spawned Walk moves its own person.
        person.AddComponent<Walk>().orang = person;
        GameObject spawner = new GameObject("SpawnerKiri");
        // A spawned person appears at the spawner's x, with its bag 0.52 units to the right.
        spawner.transform.position = new Vector3(-7, 0, 0);
        SpawnerKiriScript spawn = spawner.AddComponent<SpawnerKiriScript>();
        spawn.Orang = person;
        spawn.TempatSampah = bags;

        bins = new Dictionary<string, GameObject>();
        manager.sumberSuara = new AudioSource[BinTypes.Length];
        for (int i = 0; i < BinTypes.Length; i++)
        {
            GameObject bin = new GameObject(BinTypes[i].Name);
            // x runs -6, -4, up to 6, and y is 3.5, inside the camera's view of about ±8.5 by ±5
            // units. The bins are 1-unit boxes 2 units apart, so no two overlap.
            bin.transform.position = new Vector3(-6 + 2 * i, 3.5f, 0);
            bin.AddComponent<BoxCollider2D>();
            bin.AddComponent<Animator>();
            manager.sumberSuara[i] = bin.AddComponent<AudioSource>();
            // dynamic sets the same-named fields on whichever bin script BinTypes[i] names.
            dynamic script = bin.AddComponent(BinTypes[i]);
            script.manager = manager;
            script.suaraBenar = new AudioClip();
            script.suaraSalah = new AudioClip();
            // bins[Tags[i]] links each bin to the tag of the litter it takes.
            bins[Tags[i]] = bin;
        }
    }
}
