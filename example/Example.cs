// Plays Unity's part for the scripts in src/: builds the menu (level 0) and the driving level
// (level 2) as their scenes would, sends the engine's messages, and clicks the buttons named on the
// command line. Each argument is Type.Method (a click on that handler) or a level number.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creates an object under parent, which the GameObject constructor adds to GameObject.live, then
/// sets its own active flag; passing false gives an object that starts hidden, as the menu's panels
/// and the pause panel do.
/// </summary>
public static class Example
{
    static GameObject Make (string name, GameObject parent = null, bool active = true)
    {
        GameObject o = new GameObject (name, parent);
        o.SetActive (active);
        return o;
    }

    /// <summary>
    /// Adds an Image so that scripts reading the object's Image, such as its color, find one.
    /// </summary>
    static GameObject WithImage (string name, GameObject parent = null)
    {
        GameObject o = Make (name, parent);
        o.AddComponent<Image> ();
        return o;
    }

    static void BuildMenu ()
    {
        // Only one keeper is made: a keeper from an earlier visit can outlive the unload of a
        // level, and a second one would sit beside it in GameObject.live.
        if (GameObject.Find ("WeatherNUMB1") == null) {
            WeatherKeepCount keep = Make ("WeatherNUMB1").AddComponent<WeatherKeepCount> ();
            // The materials are named so that Print can show which one is the skybox.
            keep.Day = new Material { name = "Day" };
            keep.Dawn = new Material { name = "Dawn" };
            keep.Night = new Material { name = "Night" };
        }
        Make ("Options").AddComponent<TimeOfDay> ();
        CheckBoxes marks = Make ("Marks").AddComponent<CheckBoxes> ();
        marks.I = Make ("I", marks.gameObject);
        marks.II = Make ("II", marks.gameObject);
        marks.III = Make ("III", marks.gameObject);
        marks.RI = Make ("RI", marks.gameObject);
        marks.RainsI = Make ("RainsI", marks.gameObject);
        marks.AII = Make ("AII", marks.gameObject);
        marks.CekPoitsIII = Make ("CekPoitsIII", marks.gameObject);
        GameButtons buttons = WithImage ("Buttons").AddComponent<GameButtons> ();
        // The start options panel and the about image begin hidden, and the normal panel shown.
        buttons.DayTimes = Make ("DayTimes", buttons.gameObject, false);
        buttons.Normals = Make ("Normals", buttons.gameObject);
        buttons.aboutimg = Make ("aboutimg", buttons.gameObject, false);
    }

    static void BuildCity ()
    {
        Make ("Ramps", Make ("City"));
        GameObject camera = Make ("RCCDemoSceneMainCamera");
        camera.AddComponent<AudioSource> ();
        Make ("Rain Storm Parent Mobile", camera);
        Make ("AI");
        Make ("PassPoints");
        Make ("Arrrrrrow");
        Make ("Buggy", Make ("Buggy1(Clone)")).AddComponent<RCCCarControllerV2> ();
        GameButtons buttons = WithImage ("Buttons").AddComponent<GameButtons> ();
        buttons.b1 = WithImage ("PauseButton", buttons.gameObject);
        // The pause button and the hidden pause panel are the same objects that PauseMenu gets as
        // b4 and b3, so pausing through GameButtons and resuming through PauseMenu toggle one
        // pair.
        buttons.b2 = Make ("PausePanel", buttons.gameObject, false);
        PauseMenu pause = Make ("PauseMenu").AddComponent<PauseMenu> ();
        pause.b3 = buttons.b2;
        pause.b4 = buttons.b1;
        pause.Mon = Make ("Mon", buttons.b2, false);
        pause.Moff = Make ("Moff", buttons.b2);
        pause.ImgArrows = WithImage ("ImgArrows", buttons.b2);
        pause.ImgWheel = WithImage ("ImgWheel", buttons.b2);
        pause.ImgAcc = WithImage ("ImgAcc", buttons.b2);
    }

    // Builds the level that was asked for, then sends Awake, OnLevelWasLoaded and Start.
    static void BuildLevel ()
    {
        // Objects that survived the unload, such as a kept keeper, are in kept. They get
        // OnLevelWasLoaded with the new level number but not a second Awake or Start, which go
        // only to made.
        GameObject[] kept = GameObject.live.ToArray ();
        // A level loaded by name has index -1, so the menu's copy is recognised by its name.
        if (Application.loadedLevel == 0 || Application.loadedLevelName == "Menu - Copy")
            BuildMenu ();
        if (Application.loadedLevel == 2)
            BuildCity ();
        GameObject[] made = GameObject.live.Except (kept).ToArray ();
        Send (made, "Awake");
        Send (GameObject.live.ToArray (), "OnLevelWasLoaded", Application.loadedLevel);
        Send (made, "Start");
        // Cleared so that Main does not build the level a second time.
        Application.isLoadingLevel = false;
    }

    static void Send (GameObject[] objects, string message, object value = null)
    {
        foreach (GameObject o in objects)
            o.SendMessage (message, value);
    }

    static void Print (string step)
    {
        Console.WriteLine ("== " + step + ": level " + (Application.loadedLevelName ?? Application.loadedLevel.ToString ())
            + ", time scale " + Time.timeScale + ", skybox " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name));
        foreach (GameObject o in GameObject.live) {
            string line = "   " + o.Path () + (o.activeSelf ? "" : " (hidden)");
            foreach (Component c in o.components) {
                // Only value-type public fields are listed, so flags and numbers show but object
                // references do not.
                var fields = c.GetType ().GetFields ().Where (f => f.FieldType.IsValueType);
                line += " " + c.GetType ().Name + "(" + string.Join (", ", fields.Select (f => f.Name + " " + f.GetValue (c))) + ")";
            }
            Console.WriteLine (line);
        }
    }

    public static void Main (string[] args)
    {
        Application.LoadLevel (0);
        BuildLevel ();
        Print ("start");
        foreach (string arg in args) {
            int level;
            if (int.TryParse (arg, out level)) {
                Application.LoadLevel (level);
            } else {
                string[] parts = arg.Split ('.');
                // The target is the first live component, hidden or not, whose type name matches
                // the part before the dot. An argument without exactly one dot is skipped, and so
                // is a method that GetMethod without binding flags cannot find because it is not
                // public.
                Component target = GameObject.live.SelectMany (o => o.components).FirstOrDefault (c => c.GetType ().Name == parts[0]);
                MethodInfo handler = target == null || parts.Length != 2 ? null : target.GetType ().GetMethod (parts[1]);
                if (handler == null) {
                    Console.WriteLine ("== " + arg + ": no live component has that handler; skipped");
                    continue;
                }
                handler.Invoke (target, null);
            }
            // A click that loads a level leaves isLoadingLevel set, so the new level is built
            // here, before the Update that each argument ends with.
            if (Application.isLoadingLevel)
                BuildLevel ();
            Send (GameObject.live.ToArray (), "Update");
            Print (arg);
        }
    }
}
