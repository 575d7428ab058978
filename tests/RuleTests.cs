/*
 * Checks the game's per-level rules against the simulated engine: each level timer's score tiers
 * and unlock keys, the pause menus, spawner offsets, the item count each bag leaves, bin scoring,
 * menu unlocks, the shop's failed purchase and the sound toggles. Every test gets a fresh engine
 * from the Play constructor, builds only the objects it needs, advances time with Engine.Frame or
 * Engine.Run, and then reads PlayerPrefs, Time.timeScale, active objects or component fields.
 * Several classes share one test body through xUnit theories, with reflection or dynamic used to
 * reach fields whose names differ from class to class.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths the jobs rest on, where the copies of a class differ.
/// </summary>
public class RuleTests : Play
{
    /// <summary>
    /// Each row gives a timer class, the scene it must run in, its round length in seconds, three
    /// score thresholds from highest to lowest, and the unlock key with the value it must save
    /// after a win. For example, TimeScript in Household1 with a score of 150 ends after 50 seconds
    /// on Win1PopUp, pays 150 coins and sets unlockLevelHousehold to 2. Household6 expects 1, so
    /// that row checks that no unlock is raised.
    /// </summary>
    [Theory]
    [InlineData(typeof(TimeScript), "Household1", 50, 200, 150, 100, "unlockLevelHousehold", 2)]
    [InlineData(typeof(TimeSchool2), "Household2", 50, 200, 150, 100, "unlockLevelHousehold", 3)]
    [InlineData(typeof(TimeScript3), "Household3", 60, 210, 160, 110, "unlockLevelHousehold", 4)]
    [InlineData(typeof(TimeScript4), "Household4", 60, 210, 160, 110, "unlockLevelHousehold", 5)]
    [InlineData(typeof(TimeScript5), "Household5", 70, 220, 170, 120, "unlockLevelHousehold", 6)]
    [InlineData(typeof(TimeScript6), "Household6", 70, 220, 170, 120, "unlockLevelHousehold", 1)]
    [InlineData(typeof(TimeScriptPark1), "Park1", 50, 200, 150, 100, "unlockLevelP", 2)]
    [InlineData(typeof(TimeScriptPark2), "Park2", 50, 200, 150, 100, "unlockLevelP", 3)]
    [InlineData(typeof(TimeScriptPark3), "Park3", 60, 210, 160, 110, "unlockLevelP", 4)]
    [InlineData(typeof(TimeScriptPark4), "Park4", 60, 210, 160, 110, "unlockLevelP", 5)]
    [InlineData(typeof(TimeScriptPark5), "Park5", 70, 220, 170, 120, "unlockLevelP", 6)]
    [InlineData(typeof(TimeScriptPark6), "Park6", 70, 220, 170, 120, "unlockLevelStage", 2)]
    [InlineData(typeof(TimeScriptMarket1), "Market1", 50, 200, 150, 100, "unlockLevelM", 2)]
    [InlineData(typeof(TimerScriptMarket2), "Market2", 50, 200, 150, 100, "unlockLevelM", 3)]
    [InlineData(typeof(TimerScriptMarket3), "Market3", 60, 210, 160, 110, "unlockLevelM", 4)]
    [InlineData(typeof(TimerScriptMarket4), "Market4", 60, 210, 160, 110, "unlockLevelM", 5)]
    [InlineData(typeof(TimerScriptMarket5), "Market5", 70, 220, 170, 120, "unlockLevelM", 6)]
    [InlineData(typeof(TimerScriptMarket6), "Market6", 70, 220, 170, 120, "unlockLevelStage", 3)]
    public void EachTimerPaysItsTiersAtTheirBoundariesAndUnlocksItsNextLevel(Type timer, string level, int seconds, int top, int middle, int lowest, string key, int next)
    {
        // The score is set exactly on each threshold and one below the lowest, so every tier is
        // tested at its inclusive edge. With a lowest tier of 100, a score of 99 must lose.
        foreach ((int score, string popup) in new[] { (top, "WinPopUp"), (middle, "Win1PopUp"), (lowest, "Win2PopUp"), (lowest - 1, "LosePopUp") })
        {
            // A round leaves Time.timeScale at 0, a popup showing, and coins and an unlock saved.
            // Without this reset, the next tier would start frozen and its PlayerPrefs checks
            // would see the earlier round's values.
            Engine.Reset();
            (GameObject[] popups, Text label) round = default;
            // The round is built inside the scene callback because the scene's objects are only
            // created when the level loads. The captured tuple gives the test the popups.
            Load(level, () => round = Round(timer, score));
            // Stopping half a second before the round length, in 0.1 s steps, checks that no
            // result shows early. The next second then crosses the end, for example from 49.5 s to
            // 50.5 s.
            Engine.Run(seconds - 0.5f, 0.1f);
            Assert.Null(Shown(round.popups));
            Engine.Run(1, 0.1f);
            Assert.Equal(popup, Shown(round.popups));
            // A loss pays nothing, so the coin key keeps its default of 0.
            Assert.Equal(popup == "LosePopUp" ? 0 : score, PlayerPrefs.GetInt("coin", 0));
            // The unlock key is read with a default of 1, so a loss must leave it unwritten or at
            // 1.
            Assert.Equal(popup == "LosePopUp" ? 1 : next, PlayerPrefs.GetInt(key, 1));
            Assert.Equal(0, Time.timeScale);
        }
    }

    /// <summary>
    /// Each section loads a level whose win would save a lower unlock than the one already stored.
    /// The saved value must not drop. The last section shows that a win pays coins but leaves the
    /// unlock alone when the timer runs in a scene other than its own.
    /// </summary>
    [Fact]
    public void AnUnlockIsNeverLoweredAndOnlyRisesInItsOwnLevel()
    {
        // Household1 would write 2, but 4 is already stored.
        PlayerPrefs.SetInt("unlockLevelHousehold", 4);
        Load("Household1", () => Round(typeof(TimeScript), 200));
        Engine.Run(51, 0.1f);
        Assert.Equal(4, PlayerPrefs.GetInt("unlockLevelHousehold", 1));

        Engine.Reset();
        // Park6 would write 2 to unlockLevelStage, below the stored 3.
        PlayerPrefs.SetInt("unlockLevelStage", 3);
        Load("Park6", () => Round(typeof(TimeScriptPark6), 220));
        Engine.Run(71, 0.1f);
        Assert.Equal(3, PlayerPrefs.GetInt("unlockLevelStage", 1));

        Engine.Reset();
        // Market6 would write 3 to unlockLevelStage, below the stored 4.
        PlayerPrefs.SetInt("unlockLevelStage", 4);
        Load("Market6", () => Round(typeof(TimerScriptMarket6), 220));
        Engine.Run(71, 0.1f);
        Assert.Equal(4, PlayerPrefs.GetInt("unlockLevelStage", 1));

        Engine.Reset();
        // TimeScript runs in the Household2 scene here. A score of 200 still reaches the top tier
        // and is paid, but the unlock must stay at its default of 1.
        Load("Household2", () => Round(typeof(TimeScript), 200));
        Engine.Run(51, 0.1f);
        Assert.Equal(200, PlayerPrefs.GetInt("coin", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("unlockLevelHousehold", 1));
    }

    /// <summary>
    /// Each row gives a pause-menu class, the level that Restart must reload and the menu scene
    /// that ListMenu must open. ButtonManagerOption has neither, so for it only pause and continue
    /// are checked.
    /// </summary>
    [Theory]
    [InlineData(typeof(ButtonManager2), "Household2", "MenuHousehold")]
    [InlineData(typeof(ButtonManager3), "Household3", "MenuHousehold")]
    [InlineData(typeof(ButtonManager4), "Household4", "MenuHousehold")]
    [InlineData(typeof(ButtonManager5), "Household5", "MenuHousehold")]
    [InlineData(typeof(ButtonManager6), "Household6", "MenuHousehold")]
    [InlineData(typeof(ButtonManagerPark1), "Park1", "MenuPark")]
    [InlineData(typeof(ButtonManagerPark2), "Park2", "MenuPark")]
    [InlineData(typeof(ButtonManagerPark3), "Park3", "MenuPark")]
    [InlineData(typeof(ButtonManagerPark4), "Park4", "MenuPark")]
    [InlineData(typeof(ButtonManagerPark5), "Park5", "MenuPark")]
    [InlineData(typeof(ButtonManagerPark6), "Park6", "MenuPark")]
    [InlineData(typeof(ButtonManagerMarket1), "Market1", "MenuMarket")]
    [InlineData(typeof(ButtonManagerMarket2), "Market2", "MenuMarket")]
    [InlineData(typeof(ButtonManagerMarket3), "Market3", "MenuMarket")]
    [InlineData(typeof(ButtonManagerMarket4), "Market4", "MenuMarket")]
    [InlineData(typeof(ButtonManagerMarket5), "Market5", "MenuMarket")]
    [InlineData(typeof(ButtonManagerMarket6), "Market6", "MenuMarket")]
    [InlineData(typeof(ButtonManagerOption), null, null)]
    public void EachPauseMenuFreezesAndLeavesForItsOwnScenes(Type type, string level, string menu)
    {
        // Starting frozen shows that the component's first frame sets the time scale back to 1.
        Time.timeScale = 0;
        MainCamera();
        dynamic buttons = new GameObject("Buttons").AddComponent(type);
        buttons.buttonpause = new GameObject("ButtonPause");
        buttons.panelpause = new GameObject("PanelPause");
        // The component starts on this frame. It must unfreeze time and hide the pause panel.
        Engine.Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(buttons.panelpause.activeSelf);
        buttons.Pause();
        Assert.Equal(0, Time.timeScale);
        Assert.True(buttons.panelpause.activeSelf);
        Assert.False(buttons.buttonpause.activeSelf);
        buttons.Continue();
        Assert.Equal(1, Time.timeScale);
        Assert.False(buttons.panelpause.activeSelf);
        Assert.True(buttons.buttonpause.activeSelf);
        if (menu != null)
        {
            // Pausing first shows that ListMenu itself sets the time scale back to 1.
            buttons.Pause();
            buttons.ListMenu();
            // A level load takes effect on the next frame, so the loaded name is read after one
            // frame.
            Engine.Frame();
            Assert.Equal(menu, Application.loadedLevelName);
            Assert.Equal(1, Time.timeScale);
            buttons.Restart();
            Engine.Frame();
            Assert.Equal(level, Application.loadedLevelName);
        }
    }

    /// <summary>
    /// Each row gives a spawner class, the bag's x and y offset from the spawner and from the
    /// spawned person, the range the person's y must fall in, and whether only the second bag
    /// prefab may appear. For example, with SpawnKiri2 and a person at y = -2.5, the bag is
    /// expected at (2.35, -2.95).
    /// </summary>
    [Theory]
    [InlineData(typeof(SpawnerKananScript), -0.48f, -0.48f, -3.1f, 0.7f, true)]
    [InlineData(typeof(SpawnKiri2), 0.35f, -0.45f, -2.7f, -2.2f, false)]
    [InlineData(typeof(SpawnKanan2), -0.3f, -0.45f, -3.1f, 0.7f, true)]
    [InlineData(typeof(SpawnKiriPark), 0.62f, -0.78f, -3.1f, 0.7f, false)]
    [InlineData(typeof(SpawnKananPark), -0.6f, -0.8f, -3.1f, 0.7f, true)]
    [InlineData(typeof(responkiri), 0.4f, -1.5f, -1.02f, 0.1f, false)]
    [InlineData(typeof(responkanan), -0.5f, -1.38f, -1.02f, 0.1f, false)]
    [InlineData(typeof(responkirimarket), 0.6f, -1.12f, -1.02f, 0.1f, false)]
    [InlineData(typeof(responkananmarket), -0.6f, -1.12f, -1.02f, 0.1f, false)]
    public void EachSpawnerPutsItsBagAtItsOwnOffset(Type type, float dx, float dy, float low, float high, bool secondBagOnly)
    {
        GameObject person = Engine.Prefab("Orang");
        GameObject[] bags = { Engine.Prefab("Kantong0"), Engine.Prefab("Kantong1") };
        GameObject spawner = new GameObject("Spawner");
        spawner.transform.position = new Vector3(2, 0, 0);
        dynamic spawn = spawner.AddComponent(type);
        // Some spawners hold an array for Orang and a single object for TempatSampah, and others
        // hold the reverse. Reflection on the field type picks the matching setup.
        if (type.GetField("Orang").FieldType.IsArray)
        {
            spawn.Orang = new[] { person };
            spawn.TempatSampah = bags[1];
        }
        else
        {
            spawn.Orang = person;
            spawn.TempatSampah = bags;
        }
        // The loop runs up to 600 frames of 0.05 s, 30 simulated seconds, and stops at the first
        // spawned person.
        for (int i = 0; i < 600 && GameObject.Find("Orang(Clone)") == null; i++)
        {
            Engine.Frame(0.05f);
        }
        Vector3 at = GameObject.Find("Orang(Clone)").transform.position;
        // The second prefab's clone is taken first, so a spawner that uses only that prefab is
        // found under that name.
        GameObject bag = GameObject.Find("Kantong1(Clone)") ?? GameObject.Find("Kantong0(Clone)");
        // The person appears at the spawner's x, which is 2.
        Assert.Equal(2, at.x);
        Assert.InRange(at.y, low, high);
        Assert.Equal(2 + dx, bag.transform.position.x, 4);
        Assert.Equal(at.y + dy, bag.transform.position.y, 4);
        if (secondBagOnly)
        {
            Assert.Equal("Kantong1(Clone)", bag.name);
        }
    }

    /// <summary>
    /// Each bag name maps to the number of items left behind when the bag is clicked. The bag
    /// disappears on the next frame.
    /// </summary>
    [Theory]
    [InlineData("KantongPutih", 1)]
    [InlineData("KantongHitam", 5)]
    [InlineData("KantongBiru", 0)]
    public void EachBagLeavesItsNumberOfItems(string name, int items)
    {
        GameObject bag = Clickable("Bag");
        Drop drop = bag.AddComponent<Drop>();
        drop.namaKantongSampah = name;
        drop.sampah = new[] { Engine.Prefab("Sampah") };
        Engine.Click(bag);
        Engine.Frame();
        Assert.Null(GameObject.Find("Bag"));
        // The bag was itself untagged, so after it is removed the untagged count is the number of
        // items left, with 0 for KantongBiru.
        Assert.Equal(items, GameObject.FindGameObjectsWithTag("Untagged").Length);
    }

    /// <summary>
    /// Each row gives a bin class and the tag it accepts. One item per tag is dragged onto the bin,
    /// ending with Untagged, which is not on the list and must stay in the scene without changing
    /// the score.
    /// </summary>
    [Theory]
    [InlineData(typeof(Organik), "organik")]
    [InlineData(typeof(NonOrganik), "nonOrganik")]
    [InlineData(typeof(Kaca), "kaca")]
    [InlineData(typeof(Logam), "logam")]
    [InlineData(typeof(Plastik), "plastik")]
    [InlineData(typeof(Paper), "paper")]
    [InlineData(typeof(nonrec), "non-rec")]
    public void EachBinTakesFiveForEveryOtherListedTagAndLeavesAnUnlistedOne(Type type, string own)
    {
        MainCamera();
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.ScoreTxt = Label("Score");
        GameObject bin = new GameObject("Bin");
        bin.transform.position = new Vector3(0, 3, 0);
        bin.AddComponent<BoxCollider2D>();
        Animator lid = bin.AddComponent<Animator>();
        AudioSource sound = bin.AddComponent<AudioSource>();
        dynamic script = bin.AddComponent(type);
        script.manager = manager;
        script.suaraBenar = new AudioClip();
        script.suaraSalah = new AudioClip();
        // The drop point is the bin's screen position, which needs the main camera created above.
        Vector3 binAt = Camera.main.WorldToScreenPoint(bin.transform.position);
        int expected = 0;
        foreach (string tag in new[] { "organik", "nonOrganik", "kaca", "logam", "plastik", "paper", "non-rec", "Untagged" })
        {
            GameObject item = Clickable("Item " + tag);
            item.tag = tag;
            item.AddComponent<DragDrop>();
            // The item gets a frame to start its DragDrop before it is dragged.
            Engine.Frame();
            Engine.Drag(item, binAt);
            Frames(2);
            // The lid animation flag is set on every drop, including the unlisted tag.
            Assert.True(lid.GetBool("kebuka"));
            if (tag == "Untagged")
            {
                Assert.Equal(expected, manager.score);
                Assert.Same(item, GameObject.Find("Item Untagged"));
                break;
            }
            // The bin's own tag scores +10 and every other listed tag -5, so the score can go
            // negative. For Organik the running score is 10, 5, 0, -5, -10, -15, -20.
            expected += tag == own ? 10 : -5;
            Assert.Equal(expected, manager.score);
            // The AudioSource must have played the matching clip: the correct-drop clip for the
            // bin's own tag and the wrong-drop clip otherwise.
            Assert.Same(tag == own ? script.suaraBenar : script.suaraSalah, sound.played);
            Assert.Null(GameObject.Find("Item " + tag));
        }
    }

    /// <summary>
    /// Each row gives a menu class, the name of its field for the level entries, and the
    /// PlayerPrefs key it must read.
    /// </summary>
    [Theory]
    [InlineData(typeof(MenuParkScript), "Level", "unlockLevelP")]
    [InlineData(typeof(MenuMarketScript), "Buttons", "unlockLevelM")]
    [InlineData(typeof(ChooseStage), "Stage", "unlockLevelStage")]
    public void EachMenuReadsItsOwnUnlockKey(Type type, string entries, string key)
    {
        // A stored value of 2 must enable the first two entries and leave the third disabled.
        PlayerPrefs.SetInt(key, 2);
        MainCamera();
        dynamic menu = new GameObject("Menu").AddComponent(type);
        menu.CoinTxt = Label("Coin");
        GameObject[] levels = new GameObject[3];
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i] = Clickable("Entry" + i);
            levels[i].AddComponent<SpriteRenderer>();
        }
        // The entries field is set through reflection because its name differs in each class.
        type.GetField(entries).SetValue(menu, levels);
        Engine.Frame();
        // No coins are saved, so the label shows 0 with a leading space.
        Assert.Equal(" 0", menu.CoinTxt.text);
        Assert.True(levels[1].GetComponent<BoxCollider2D>().enabled);
        Assert.False(levels[2].GetComponent<BoxCollider2D>().enabled);
    }

    /// <summary>
    /// With 50 coins, buying buku3 must fail. Nothing is saved, the button keeps its not-bought
    /// sprite and the failure dialog hides after 50 seconds.
    /// </summary>
    [Fact]
    public void ShopShortOfCoinsSavesNothingAndShowsDialogGagalForFiftySeconds()
    {
        PlayerPrefs.SetInt("coin", 50);
        EncyclopediaScript shop = JobTests.Shop();
        Engine.Frame();
        // An item is selected first and the purchase is confirmed after it, which is the order the
        // shop needs.
        shop.ClickBarang("buku3");
        shop.ClickYesBeli();
        Assert.True(shop.DialogGagal.activeSelf);
        Assert.True(shop.PopUpBeli.activeSelf);
        Assert.Equal(50, PlayerPrefs.GetInt("coin", 0));
        Assert.Equal(0, PlayerPrefs.GetInt("buku3", 0));
        // buku3 maps to index 2 in both Button and gambarBelumDibeli.
        Assert.Same(shop.gambarBelumDibeli[2], shop.Button[2].GetComponent<Image>().sprite);
        // After 49.9 s the dialog is still shown. Another 0.2 s moves past 50 s, and it must then
        // be hidden.
        Engine.Run(49.9f, 0.1f);
        Assert.True(shop.DialogGagal.activeSelf);
        Engine.Run(0.2f, 0.1f);
        Assert.False(shop.DialogGagal.activeSelf);
        shop.ClickNoBeli();
        Assert.False(shop.PopUpBeli.activeSelf);
    }

    [Fact]
    public void SavedSoundSettingsAreReadBackAtStart()
    {
        // A stored 0 means sound is off. At start, every source must be disabled and the off
        // sprite shown.
        PlayerPrefs.SetInt("isSound1", 0);
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.ScoreTxt = Label("Score");
        manager.sumberSuara = new[] { new GameObject("A").AddComponent<AudioSource>(), new GameObject("B").AddComponent<AudioSource>() };
        Option option = SoundButton("isSound1");
        Engine.Frame();
        Assert.All(manager.sumberSuara, source => Assert.False(source.enabled));
        Assert.Same(option.disablesound, option.pict.sprite);
        // Clicking switches the sound on again, which saves 1 and shows the on sprite.
        Engine.Click(option.gameObject);
        Assert.Same(option.enablesound, option.pict.sprite);
        Assert.Equal(1, PlayerPrefs.GetInt("isSound1", 0));
    }

    [Theory]
    [InlineData(typeof(ScrollR))]
    [InlineData(typeof(ScrollRight))]
    public void EachScrollButtonFlipsTheListenerVolume(Type type)
    {
        GameObject button = Clickable("Volume");
        SpriteRenderer sprite = button.AddComponent<SpriteRenderer>();
        dynamic scroll = button.AddComponent(type);
        scroll.enablesound = new Sprite();
        scroll.disablesound = new Sprite();
        // The listener volume starts at 1, and the button's start must set it to 0.5. Each click
        // then switches it between 0 and 0.5 and changes the sprite to match.
        AudioListener.volume = 1;
        Engine.Frame();
        Assert.Equal(0.5f, AudioListener.volume);
        Engine.Click(button);
        Assert.Equal(0, AudioListener.volume);
        Assert.Same(scroll.disablesound, sprite.sprite);
        Engine.Click(button);
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Same(scroll.enablesound, sprite.sprite);
    }
}
