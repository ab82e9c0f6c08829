/*
 * Checks the scripts by playing the engine's part by hand: each test makes objects, sends Awake,
 * Start, OnLevelWasLoaded or Update itself, calls button handlers directly, and asserts on the
 * static engine state and on which objects are live or active. The constructor resets that shared
 * state before each test. Load stands for a level change: only kept objects stay, and level 2's
 * optional objects are made again. Helpers wire up objects the way the example's scenes do,
 * leaving out components a test does not need.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static, and xunit runs the tests of one class one at a time.
public class Tests
{
    /// <summary>
    /// xunit builds a new instance for each test, so this clears the objects, time scale and skybox
    /// that an earlier test left behind.
    /// </summary>
    public Tests ()
    {
        GameObject.live.Clear ();
        Time.timeScale = 1;
        RenderSettings.skybox = null;
    }

    static T Add<T> (string name, GameObject parent = null) where T : Component, new()
    {
        return new GameObject (name, parent).AddComponent<T> ();
    }

    static GameObject Hidden (string name)
    {
        GameObject o = new GameObject (name);
        o.SetActive (false);
        return o;
    }

    /// <summary>
    /// Awake reaches the keeper before Start reaches the options, the order in which a level build
    /// sends them; the keeper is returned so tests can compare its materials and set its fields.
    /// </summary>
    static TimeOfDay Options (out WeatherKeepCount keep)
    {
        keep = Add<WeatherKeepCount> ("WeatherNUMB1");
        keep.Day = new Material ();
        keep.Dawn = new Material ();
        keep.Night = new Material ();
        keep.gameObject.SendMessage ("Awake");
        TimeOfDay time = Add<TimeOfDay> ("Options");
        time.gameObject.SendMessage ("Start");
        return time;
    }

    /// <summary>
    /// Level 2's optional objects, without components; the loaded-level handlers decide which of
    /// them stay.
    /// </summary>
    static void City ()
    {
        new GameObject ("Ramps", new GameObject ("City"));
        new GameObject ("Rain Storm Parent Mobile", new GameObject ("RCCDemoSceneMainCamera"));
        new GameObject ("AI");
        new GameObject ("PassPoints");
        new GameObject ("Arrrrrrow");
    }

    static string[] Load (int level)
    {
        Application.LoadLevel (level);
        if (level == 2)
            City ();
        // Copied first because a handler may destroy objects, and RemoveAll on the list being
        // enumerated would make the foreach throw.
        foreach (GameObject o in GameObject.live.ToList ())
            o.SendMessage ("OnLevelWasLoaded", level);
        // Paths come back in creation order, which the assertions compare exactly.
        return GameObject.live.Select (o => o.Path ()).ToArray ();
    }

    [Fact]
    public void TimeOfDayChoosesTheSkyOfLevel2 ()
    {
        TimeOfDay time = Options (out WeatherKeepCount keep);
        time.DawnButton ();
        // The keeper survives the load while Options does not, and the dawn choice made before the
        // load sets the skybox.
        Assert.Contains ("WeatherNUMB1", Load (2));
        Assert.Same (keep.Dawn, RenderSettings.skybox);
        Assert.Null (GameObject.Find ("Options"));
        // The TimeOfDay component still works after its object left the level; its clicks change
        // what the next load of level 2 chooses.
        time.DayButton ();
        Load (2);
        Assert.Same (keep.Day, RenderSettings.skybox);
        time.NightButton ();
        Load (2);
        Assert.Same (keep.Night, RenderSettings.skybox);
        time.DayButton ();
        // Level 1 leaves the skybox as the last level 2 load set it, even after the day click.
        Load (1);
        Assert.Same (keep.Night, RenderSettings.skybox);
    }

    [Fact]
    public void LevelOptionsKeepOrRemoveObjectsOfLevel2 ()
    {
        TimeOfDay time = Options (out _);
        string[] all = { "WeatherNUMB1", "City", "City/Ramps", "RCCDemoSceneMainCamera", "RCCDemoSceneMainCamera/Rain Storm Parent Mobile", "AI", "PassPoints", "Arrrrrrow" };
        // With the keeper's starting settings, level 2 keeps only the keeper, City, Ramps and the
        // camera.
        Assert.Equal (all.Take (4), Load (2));
        time.RampsOn (); time.RainOn (); time.AIOn (); time.CheckpointssON ();
        // After the four On clicks, only City/Ramps is removed.
        Assert.Equal (all.Where (o => o != "City/Ramps"), Load (2));
        // Two rounds of the ForCheck clicks leave City and the camera but take Ramps and all the
        // other optional objects.
        for (int i = 0; i < 2; i++) {
            time.RampsForCheck (); time.RainForCheck (); time.AIForCheck (); time.CheckpointssForCheck ();
        }
        Assert.Equal (new[] { "WeatherNUMB1", "City", "RCCDemoSceneMainCamera" }, Load (2));
        // Two rounds of the Other clicks bring back every object.
        for (int i = 0; i < 2; i++) {
            time.RampsForCheckOther (); time.RainForCheckOther (); time.AIForCheckOther (); time.CheckpointssOther ();
        }
        Assert.Equal (all, Load (2));
    }

    [Fact]
    public void CheckBoxesMarkTheSettings ()
    {
        Options (out WeatherKeepCount keep);
        CheckBoxes marks = Add<CheckBoxes> ("Marks");
        GameObject m = marks.gameObject;
        marks.I = new GameObject ("I", m);
        marks.II = new GameObject ("II", m);
        marks.III = new GameObject ("III", m);
        marks.RI = new GameObject ("RI", m);
        marks.RainsI = new GameObject ("RainsI", m);
        marks.AII = new GameObject ("AII", m);
        marks.CekPoitsIII = new GameObject ("CekPoitsIII", m);
        // Sends Update to the marks and lists their shown children in creation order.
        Func<string> shown = () => {
            m.SendMessage ("Update");
            return string.Join (" ", GameObject.live.Where (o => o.parent == m && o.activeSelf).Select (o => o.name));
        };
        Assert.Equal ("I RI", shown ());
        keep.WC = 2;
        keep.Ramps = keep.Rains = keep.AI = keep.CheckPoints = 2;
        Assert.Equal ("III RainsI AII CekPoitsIII", shown ());
        // Only WC changes here, so only the first mark moves, from III to II.
        keep.WC = 3;
        Assert.Equal ("II RainsI AII CekPoitsIII", shown ());
    }

    [Fact]
    public void PauseStopsTimeAndPauseGame2ResumesIt ()
    {
        // The button starts shown and the panel hidden; both scripts hold the same two objects.
        GameObject button = new GameObject ("PauseButton"), panel = Hidden ("PausePanel");
        GameButtons game = Add<GameButtons> ("Buttons");
        PauseMenu menu = Add<PauseMenu> ("PauseMenu");
        game.b1 = menu.b4 = button;
        game.b2 = menu.b3 = panel;
        game.PauseGame ();
        // Pausing stops time, hides the button and shows the panel; PauseGame2 undoes all three.
        Assert.Equal ((0f, false, true), (Time.timeScale, button.activeSelf, panel.activeSelf));
        menu.PauseGame2 ();
        Assert.Equal ((1f, true, false), (Time.timeScale, button.activeSelf, panel.activeSelf));
    }

    [Fact]
    public void SlowMotionTogglesAndGraysTheButton ()
    {
        GameButtons game = Add<GameButtons> ("Buttons");
        Image image = game.gameObject.AddComponent<Image> ();
        // Each call flips between slow motion at 0.35 with a gray button and normal speed with a
        // white one.
        game.SlowMotion ();
        Assert.Equal ((0.35f, Color.gray), (Time.timeScale, image.color));
        game.SlowMotion ();
        Assert.Equal ((1f, Color.white), (Time.timeScale, image.color));
    }

    [Fact]
    public void RestartReloadsTheLevelAtNormalSpeed ()
    {
        // Level 2 is loaded first so the assertion can check that the restart loads it again.
        // Nothing builds the level afterwards, so the live list stays empty and isLoadingLevel
        // stays set.
        Application.LoadLevel (2);
        GameButtons game = Add<GameButtons> ("Buttons");
        Time.timeScale = 0;
        game.RestartGame ();
        Assert.Equal ((1f, 2, true), (Time.timeScale, Application.loadedLevel, Application.isLoadingLevel));
        Assert.Empty (GameObject.live);
    }

    [Fact]
    public void SceneButtonsLoadTheirLevels ()
    {
        GameButtons game = Add<GameButtons> ("Buttons");
        PauseMenu menu = Add<PauseMenu> ("PauseMenu");
        var clicks = new (Action, string)[] { (game.MenuGame, "Menu - Copy"), (game.GarageGame, "Garage"),
            (game.OpenMultiPlayer, "CityMultiplayer"), (game.OpenBilling, "BillingImplementationExample") };
        foreach ((Action click, string level) in clicks) {
            // Each click starts from slow motion and must load its level by name at normal speed.
            Time.timeScale = 0.35f;
            click ();
            Assert.Equal ((level, 1f), (Application.loadedLevelName, Time.timeScale));
        }
        // Menut starts from a paused game.
        Time.timeScale = 0;
        menu.Menut ();
        Assert.Equal (("Menu - Copy", 1f), (Application.loadedLevelName, Time.timeScale));
    }

    [Fact]
    public void StoreLinksOpenTheirAddresses ()
    {
        GameButtons game = Add<GameButtons> ("Buttons");
        StringWriter browser = new StringWriter ();
        TextWriter console = Console.Out;
        // Opened addresses are written to the console, so the console is captured here and
        // restored before the assertions.
        Console.SetOut (browser);
        game.RateMe ();
        game.MoreGames ();
        Add<PauseMenu> ("PauseMenu").MoreGames ();
        Console.SetOut (console);
        string games = "https://play.google.com/store/search?q=pub%3ASylaVan";
        // The last, empty entry comes from the newline after the final address.
        Assert.Equal (new[] { "https://play.google.com/store/apps/details?id=com.sylavan.bs2015", games, games, "" },
            browser.ToString ().Split (Environment.NewLine));
    }

    [Fact]
    public void PanelsShowAndHide ()
    {
        GameButtons game = Add<GameButtons> ("Buttons");
        game.Normals = new GameObject ("Normals");
        game.DayTimes = Hidden ("DayTimes");
        game.aboutimg = Hidden ("aboutimg");
        game.OpenStartOptions ();
        Assert.Equal ((false, true), (game.Normals.activeSelf, game.DayTimes.activeSelf));
        game.CloseStartOptions ();
        Assert.Equal ((true, false), (game.Normals.activeSelf, game.DayTimes.activeSelf));
        game.Aboutt ();
        Assert.True (game.aboutimg.activeSelf);
        game.Aboutt ();
        Assert.False (game.aboutimg.activeSelf);
    }

    static PauseMenu StartedPauseMenu ()
    {
        // The car sits under a parent object, and the camera carries the AudioSource that the
        // music toggle mutes; Start then runs with every field set.
        Add<RCCCarControllerV2> ("Buggy", new GameObject ("Buggy3(Clone)"));
        Add<AudioSource> ("RCCDemoSceneMainCamera");
        PauseMenu menu = Add<PauseMenu> ("PauseMenu");
        menu.ImgArrows = Add<Image> ("ImgArrows").gameObject;
        menu.ImgWheel = Add<Image> ("ImgWheel").gameObject;
        menu.ImgAcc = Add<Image> ("ImgAcc").gameObject;
        menu.Mon = Hidden ("Mon");
        menu.Moff = new GameObject ("Moff");
        menu.gameObject.SendMessage ("Start");
        return menu;
    }

    [Fact]
    public void SteeringChoiceSetsTheCarsFlagsAndWhitensItsIcon ()
    {
        PauseMenu menu = StartedPauseMenu ();
        Assert.Same (GameObject.Find ("Buggy3(Clone)/Buggy").GetComponent<RCCCarControllerV2> (), menu.boolacc);
        // Icons that are not chosen are expected to be dimmed to this gray.
        Color dim = new Color (0.6f, 0.6f, 0.6f, 1);
        var choices = new (Action, bool, bool, GameObject)[] { (menu.ControlsAcc, true, false, menu.ImgAcc),
            (menu.ControlsWheel, false, true, menu.ImgWheel), (menu.ControlsLeftNright, false, false, menu.ImgArrows) };
        // Each choice sets the car's two steering flags and whitens only its own icon.
        foreach ((Action click, bool accelerometer, bool wheel, GameObject icon) in choices) {
            click ();
            Assert.Equal ((accelerometer, wheel), (menu.boolacc.useAccelerometerForSteer, menu.boolacc.steeringWheelControl));
            foreach (GameObject img in new[] { menu.ImgAcc, menu.ImgWheel, menu.ImgArrows })
                Assert.Equal (img == icon ? Color.white : dim, img.GetComponent<Image> ().color);
        }
    }

    [Fact]
    public void MusicOnOffMutesTheCameraAndSwapsItsIcons ()
    {
        PauseMenu menu = StartedPauseMenu ();
        AudioSource audio = GameObject.Find ("RCCDemoSceneMainCamera").GetComponent<AudioSource> ();
        // Each call flips the camera's mute and swaps which of Mon and Moff is shown.
        menu.MusicOnOff ();
        Assert.Equal ((true, true, false), (audio.mute, menu.Mon.activeSelf, menu.Moff.activeSelf));
        menu.MusicOnOff ();
        Assert.Equal ((false, false, true), (audio.mute, menu.Mon.activeSelf, menu.Moff.activeSelf));
    }
}
