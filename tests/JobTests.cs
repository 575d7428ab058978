using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing the game does, started where Unity would start it.
/// </summary>
public class JobTests : Play
{
    [Fact]
    public void SplashscreenZoomsThenLoadsItsLevel()
    {
        Camera camera = null;
        // The builder captures the camera so the fact can read its field of view after the scene
        // is built.
        Engine.AddScene("Splash", () => camera = MainCamera().AddComponent<Splashscreen>().GetComponent<Camera>());
        // A null builder means loading this scene only clears the old objects and sets the level
        // name.
        Engine.AddScene("MenuHousehold", null);
        // Index 0 is "Splash", the first scene added.
        Application.LoadLevel(0);
        Engine.Frame();
        Frames(120);
        Assert.Equal("Splash", Application.loadedLevelName);
        // Over 120 frames the field of view should fall by 0.3 per frame, from 60 to 24, to two
        // decimal places.
        Assert.Equal(60 - 0.3f * 120, camera.fieldOfView, 2);
        // 1.1 seconds is 66 more frames, enough for the splash screen to load MenuHousehold.
        Engine.Run(1.1f);
        Assert.Equal("MenuHousehold", Application.loadedLevelName);
    }

    [Fact]
    public void SceneButtonsLoadTheirScenes()
    {
        MainCamera();
        GameObject play = Clickable("Play");
        play.AddComponent<SceneLoader>().loader = "MenuPark";
        Engine.Frame();
        Assert.Equal(1280f / 750f, Camera.main.aspect);
        Engine.Click(play);
        Engine.Frame();
        Assert.Equal("MenuPark", Application.loadedLevelName);

        Clickable("Ency").AddComponent<EncyBtn>();
        Engine.Click(GameObject.Find("Ency"));
        Engine.Frame();
        Assert.Equal("Ensiklopedia", Application.loadedLevelName);

        GameObject back = Clickable("Back");
        Manager manager = back.AddComponent<Manager>();
        manager.buttonpause = new GameObject("ButtonPause");
        manager.panelpause = new GameObject("PanelPause");
        // Manager's Pause swaps the panels but, unlike ButtonManager's, leaves Time.timeScale at
        // 1.
        manager.Pause();
        Assert.True(manager.panelpause.activeSelf);
        Assert.False(manager.buttonpause.activeSelf);
        Assert.Equal(1, Time.timeScale);
        manager.Continue();
        Assert.False(manager.panelpause.activeSelf);
        Assert.True(manager.buttonpause.activeSelf);
        manager.panelpause.SetActive(true);
        // The click hides the panel at once, without a frame, while the load of HousePlay waits
        // for the next frame.
        Engine.Click(back);
        Assert.False(manager.panelpause.activeSelf);
        Engine.Frame();
        Assert.Equal("HousePlay", Application.loadedLevelName);
    }

    [Fact]
    public void MusicIsKeptAcrossLoadsAndQWipesTheSavedValues()
    {
        // isSound 0 makes BGMScript disable the AudioSource in its first frame.
        PlayerPrefs.SetInt("isSound", 0);
        PlayerPrefs.SetInt("coin", 300);
        GameObject music = new GameObject("BGM");
        AudioSource source = music.AddComponent<AudioSource>();
        music.AddComponent<BGMScript>();
        Engine.Frame();
        Assert.False(source.enabled);
        Application.LoadLevel("MenuHousehold");
        Engine.Frame();
        Assert.Same(music, GameObject.Find("BGM"));
        // The Q press is seen in the next frame and wipes every saved value, so both keys fall
        // back to the default -1.
        Engine.Press(KeyCode.Q);
        Engine.Frame();
        Assert.Equal(-1, PlayerPrefs.GetInt("coin", -1));
        Assert.Equal(-1, PlayerPrefs.GetInt("isSound", -1));
    }

    [Fact]
    public void BgmRemovesASecondMusicObjectAndAsksBeforeQuitting()
    {
        MainCamera();
        GameObject first = new GameObject("BGM");
        first.tag = "bgm";
        // Two objects carry the "bgm" tag, and FindGameObjectsWithTag returns them in creation
        // order, so the check expects only the first to survive.
        new GameObject("BGM").tag = "bgm";
        BGM bgm = new GameObject("Quit").AddComponent<BGM>();
        bgm.ObjQuit = new GameObject("QuitDialog");
        // The second object is destroyed at the end of a frame, so two frames are run before
        // checking.
        Frames(2);
        Assert.Equal(new[] { first }, GameObject.FindGameObjectsWithTag("bgm"));
        Assert.False(bgm.ObjQuit.activeSelf);
        // Escape opens the quit dialog, NoQuit closes it, and YesQuit sets Engine.quit, which
        // stops Engine.Run.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.True(bgm.ObjQuit.activeSelf);
        bgm.NoQuit();
        Assert.False(bgm.ObjQuit.activeSelf);
        bgm.YesQuit();
        Assert.True(Engine.quit);
    }

    [Fact]
    public void OptionFlipsTheSpriteAndSavesTheMusicSetting()
    {
        AudioSource music = new GameObject("BGM").AddComponent<AudioSource>();
        Option option = SoundButton("isSound");
        Engine.Frame();
        // Each click flips both the sprite and the saved setting: the first turns the sound off,
        // the second back on.
        Engine.Click(option.gameObject);
        Assert.Same(option.disablesound, option.pict.sprite);
        Assert.Equal(0, PlayerPrefs.GetInt("isSound", 1));
        Assert.False(music.enabled);
        Engine.Click(option.gameObject);
        Assert.Same(option.enablesound, option.pict.sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("isSound", 0));
        Assert.True(music.enabled);
    }

    [Fact]
    public void PauseMenuHoldsTheRoundAndLeavesIt()
    {
        // The time scale starts at 0, and the run checks that something in the round sets it back
        // to 1 within 2 seconds.
        Time.timeScale = 0;
        ButtonManager buttons = null;
        GameObject walker = null;
        Text label = null;
        Load("Household1", () =>
        {
            label = Round(typeof(TimeScript), 0).label;
            buttons = new GameObject("Buttons").AddComponent<ButtonManager>();
            buttons.buttonpause = new GameObject("ButtonPause");
            buttons.panelpause = new GameObject("PanelPause");
            walker = new GameObject("Orang");
            walker.AddComponent<Walk>().orang = walker;
        });
        Engine.Run(2);
        Assert.Equal(1, Time.timeScale);
        buttons.Pause();
        Assert.Equal(0, Time.timeScale);
        Assert.True(buttons.panelpause.activeSelf);
        float x = walker.transform.position.x;
        string left = label.text;
        // While paused, deltaTime is zero, so for 5 seconds neither the timer label nor the
        // walker's x may change.
        Engine.Run(5);
        Assert.Equal(left, label.text);
        Assert.Equal(x, walker.transform.position.x);
        buttons.Continue();
        Assert.Equal(1, Time.timeScale);
        Assert.False(buttons.panelpause.activeSelf);
        Engine.Run(1);
        Assert.NotEqual(left, label.text);
        GameObject played = walker;
        // Restart reloads Household1, so a new walker replaces the one that played.
        buttons.Restart();
        Engine.Frame();
        Assert.Equal("Household1", Application.loadedLevelName);
        Assert.NotSame(played, GameObject.Find("Orang"));
        buttons.ListMenu();
        Engine.Frame();
        Assert.Equal("MenuHousehold", Application.loadedLevelName);
    }

    [Fact]
    public void SpawnerCreatesAPersonWithABagAfterItsWait()
    {
        // Both prefabs stay outside the scene, so Find only ever sees their clones.
        GameObject person = Engine.Prefab("Orang");
        GameObject bag = Engine.Prefab("KantongPutih");
        GameObject spawner = new GameObject("Spawner");
        spawner.transform.position = new Vector3(2, 0, 0);
        SpawnerKiriScript spawn = spawner.AddComponent<SpawnerKiriScript>();
        spawn.Orang = person;
        spawn.TempatSampah = new[] { bag };
        Engine.Frame();
        // No person may appear within about 6 seconds, after which up to 800 frames, about 13
        // seconds, are allowed for one to spawn.
        Engine.Run(5.9f);
        Assert.Null(GameObject.Find("Orang(Clone)"));
        for (int i = 0; i < 800 && GameObject.Find("Orang(Clone)") == null; i++)
        {
            Engine.Frame();
        }
        Vector3 at = GameObject.Find("Orang(Clone)").transform.position;
        Vector3 bagAt = GameObject.Find("KantongPutih(Clone)").transform.position;
        // With the spawner at x 2, the person appears at x 2 with y between -3.1 and 0.7, and the
        // bag at x 2.52, 0.48 below the person.
        Assert.Equal(2, at.x);
        Assert.InRange(at.y, -3.1f, 0.7f);
        Assert.Equal(2.52f, bagAt.x, 4);
        Assert.Equal(at.y - 0.48f, bagAt.y, 4);
        // At time scale 0 no further people may spawn over 20 seconds, so exactly one clone
        // remains.
        Time.timeScale = 0;
        Engine.Run(20);
        Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), go => go.name == "Orang(Clone)");
    }

    [Fact]
    public void PeopleWalkAndAClickedBagBurstsIntoLitter()
    {
        GameObject walker = new GameObject("Orang");
        walker.AddComponent<Walk>().orang = walker;
        GameObject bag = Clickable("Bag");
        Drop drop = bag.AddComponent<Drop>();
        drop.namaKantongSampah = "KantongMerah";
        drop.sampah = new[] { Engine.Prefab("Sampah") };
        Engine.Run(1);
        // After one second the walker and the bag have both moved 0.1 units along x.
        Assert.Equal(0.1f, walker.transform.position.x, 4);
        Assert.Equal(0.1f, bag.transform.position.x, 4);
        Engine.Click(bag);
        Engine.Frame();
        Assert.Null(GameObject.Find("Bag"));
        // One untagged object is the walker, and the rest should be the three litter copies from
        // the burst bag.
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("Untagged").Length - 1);
    }

    [Fact]
    public void DraggedLitterFollowsTheMouseAndGoesAfterTenSeconds()
    {
        MainCamera();
        GameObject item = Clickable("Sampah");
        item.AddComponent<DragDrop>();
        Engine.Frame();
        // The item should land on world point (3, 2) with z 0, to three decimals because of the
        // round trip through screen pixels.
        Engine.Drag(item, Camera.main.WorldToScreenPoint(new Vector3(3, 2, 0)));
        Vector3 at = item.transform.position;
        Assert.Equal(3, at.x, 3);
        Assert.Equal(2, at.y, 3);
        Assert.Equal(0, at.z);
        // The item is dropped after ten seconds: it is still there at 9.8 seconds and gone by
        // 10.1.
        Engine.Run(9.8f);
        Assert.Same(item, GameObject.Find("Sampah"));
        Engine.Run(0.3f);
        Assert.Null(GameObject.Find("Sampah"));
    }

    [Fact]
    public void LitterDroppedInItsBinScoresTen()
    {
        MainCamera();
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.ScoreTxt = Label("Score");
        manager.maxScore = 200;
        GameObject bin = new GameObject("Organik");
        bin.transform.position = new Vector3(-4, 3, 0);
        bin.AddComponent<BoxCollider2D>();
        Animator lid = bin.AddComponent<Animator>();
        AudioSource sound = bin.AddComponent<AudioSource>();
        Organik organik = bin.AddComponent<Organik>();
        organik.manager = manager;
        organik.suaraBenar = new AudioClip();
        GameObject item = Clickable("Daun");
        item.tag = "organik";
        item.AddComponent<DragDrop>();
        Engine.Frame();
        // Dropping the item on the Organik bin at (-4, 3) should add 10 to the score within two
        // frames. It should also fire the "kebuka" trigger, play suaraBenar and destroy the item.
        Engine.Drag(item, Camera.main.WorldToScreenPoint(bin.transform.position));
        Frames(2);
        Assert.Equal(10, manager.score);
        Assert.True(lid.GetBool("kebuka"));
        Assert.Same(organik.suaraBenar, sound.played);
        Assert.Null(GameObject.Find("Daun"));
        Assert.Equal("10/200", manager.ScoreTxt.text);
    }

    [Fact]
    public void RoundTimerPaysTheTierAndOpensTheNextLevel()
    {
        (GameObject[] popups, Text label) round = default;
        // A round scoring 200 lasts 50 seconds: no popup at 49.9, WinPopUp at 50.1.
        Load("Household1", () => round = Round(typeof(TimeScript), 200));
        Engine.Run(49.9f);
        Assert.Null(Shown(round.popups));
        Engine.Run(0.2f);
        Assert.Equal("WinPopUp", Shown(round.popups));
        // Winning should pay 200 coins, unlock level 2, show "0" on the timer and stop time.
        Assert.Equal(200, PlayerPrefs.GetInt("coin", 0));
        Assert.Equal(2, PlayerPrefs.GetInt("unlockLevelHousehold", 1));
        Assert.Equal("0", round.label.text);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LevelMenuLocksTheLevelsNotYetOpened()
    {
        // With unlockLevelHousehold at 2, levels 1 and 2 stay open, and levels 3 to 6 get the lock
        // sprite and a disabled collider.
        PlayerPrefs.SetInt("coin", 150);
        PlayerPrefs.SetInt("unlockLevelHousehold", 2);
        MainCamera();
        MenuHouseholdScript menu = new GameObject("Menu").AddComponent<MenuHouseholdScript>();
        menu.CoinTxt = Label("Coin");
        menu.GambarLock = new Sprite();
        menu.Buttons = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            menu.Buttons[i] = Clickable("Level" + (i + 1));
            menu.Buttons[i].AddComponent<SpriteRenderer>();
            menu.Buttons[i].AddComponent<SceneLoader>().loader = "Household" + (i + 1);
        }
        Engine.Frame();
        Assert.Equal(" 150", menu.CoinTxt.text);
        for (int i = 0; i < 6; i++)
        {
            Assert.Equal(i >= 2, menu.Buttons[i].GetComponent<SpriteRenderer>().sprite == menu.GambarLock);
            Assert.Equal(i < 2, menu.Buttons[i].GetComponent<BoxCollider2D>().enabled);
        }
        // Level 3's collider is disabled, so Engine.Click sends nothing and no level is loaded.
        Engine.Click(menu.Buttons[2]);
        Engine.Frame();
        Assert.Null(Application.loadedLevelName);
        Engine.Click(menu.Buttons[1]);
        Engine.Frame();
        Assert.Equal("Household2", Application.loadedLevelName);
    }

    [Fact]
    public void ShopSellsAPageAndOpensABoughtOne()
    {
        PlayerPrefs.SetInt("coin", 150);
        PlayerPrefs.SetInt("buku2", 1);
        EncyclopediaScript shop = Shop();
        Engine.Frame();
        Image page1 = shop.Button[0].GetComponent<Image>();
        Assert.Same(shop.gambarBelumDibeli[0], page1.sprite);
        Assert.Same(shop.gambarSudahDibeli[1], shop.Button[1].GetComponent<Image>().sprite);
        // Buying buku1 should take 150 coins down to 50. The coin label only catches up on the
        // next frame, reading " 50".
        shop.ClickBarang("buku1");
        Assert.True(shop.PopUpBeli.activeSelf);
        shop.ClickYesBeli();
        Assert.False(shop.PopUpBeli.activeSelf);
        Assert.Equal(50, PlayerPrefs.GetInt("coin", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("buku1", 0));
        Assert.Same(shop.gambarSudahDibeli[0], page1.sprite);
        Engine.Frame();
        Assert.Equal(" 50", shop.CoinTxt.text);
        // buku2 is already bought (buku2 is 1), so clicking it opens its page instead of the buy
        // dialog.
        shop.ClickBarang("buku2");
        Assert.False(shop.PopUpBeli.activeSelf);
        Assert.True(shop.PopUp[1].activeSelf);
        shop.ClickBackPopUp();
        Assert.False(shop.PopUp[1].activeSelf);
    }

    [Fact]
    public void PopUpButtonShowsAndHidesItsPanel()
    {
        ContohBtnPopUpScript button = new GameObject("Button").AddComponent<ContohBtnPopUpScript>();
        button.PopUp = new GameObject("PopUp");
        button.PopUp.SetActive(false);
        // Click shows the panel and ClickBack hides it.
        button.Click();
        Assert.True(button.PopUp.activeSelf);
        button.ClickBack();
        Assert.False(button.PopUp.activeSelf);
    }

    /// <summary>
    /// The encyclopedia scene with three pages, buku1 to buku3.
    /// </summary>
    internal static EncyclopediaScript Shop()
    {
        MainCamera();
        EncyclopediaScript shop = new GameObject("Ensiklopedia").AddComponent<EncyclopediaScript>();
        shop.CoinTxt = Label("Coin");
        shop.PopUpBeli = new GameObject("PopUpBeli");
        shop.DialogGagal = new GameObject("DialogGagal");
        shop.Button = new GameObject[3];
        shop.PopUp = new GameObject[3];
        // Each sprite is a distinct new Sprite, so Assert.Same can tell the bought and unbought
        // pictures apart.
        shop.gambarBelumDibeli = new Sprite[3];
        shop.gambarSudahDibeli = new Sprite[3];
        for (int i = 0; i < 3; i++)
        {
            shop.Button[i] = new GameObject("buku" + (i + 1));
            shop.Button[i].AddComponent<Image>();
            shop.PopUp[i] = new GameObject("PopUp" + (i + 1));
            shop.gambarBelumDibeli[i] = new Sprite();
            shop.gambarSudahDibeli[i] = new Sprite();
        }
        return shop;
    }
}
