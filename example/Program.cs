// The start: does the host's part. It builds the scenes, runs frames, turns typed commands into the
// clicks that UI buttons send, and prints the screen as text. Art is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    // The build list, in order.
    public static void Register() => Engine.Scenes = new List<(string, Action)>
        { ("Splash", Splash), ("VehicleSelection", Garage), ("LevelSelection", Level), ("GamePlay", Level) };

    public static void Splash()
    {
        // Each private instance string field of AdInitialization gets its own name padded with
        // spaces, so a field named UnityId holds " test-UnityId ".
        var ads = new GameObject("AdInitialization").AddComponent<AdInitialization>();
        // The ad IDs as an inspector holds them, stray spaces included.
        foreach (var f in typeof(AdInitialization).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            if (f.FieldType == typeof(string)) f.SetValue(ads, " test-" + f.Name + " ");
        new GameObject("AllPrefrences").AddComponent<AllPrefrences>();
    }

    public static void Garage()
    {
        var v = new GameObject("VehicleSelection").AddComponent<VehicleSelection>();
        // The three arrays run in parallel: index 1 is the Truck, with speed 160 and price 3000,
        // and the Jeep's price of 0 makes it the free one.
        v.NameStr = new[] { "Jeep", "Truck", "Racer" };
        v.Speed = new[] { 120, 160, 220 };
        v.Price = new[] { 0, 3000, 8000 };
        // Built from NameStr, so Vehicles[i] lines up with entry i of the other arrays.
        v.Vehicles = v.NameStr.Select(n => new GameObject(n)).ToArray();
        v.NameTxt = Label("NameTxt");
        v.SpeedTxt = Label("SpeedTxt");
        v.PriceTxt = Label("PriceTxt");
        v.StatusTxt = Label("StatusTxt");
        v.TotalCoinsText = Label("TotalCoinsText");
        v.LockImage = new GameObject("LockImage");
        v.SelectBtn = new GameObject("SelectBtn");
        v.BuyBtn = new GameObject("BuyBtn");
        // Panels start hidden, so the printed screen lists them only once a script activates them.
        v.BuyMenu = Panel("BuyMenu", "Buy this vehicle?");
        v.inSufficientCoinsBg = Panel("inSufficientCoinsBg", "Not enough coins");
        v.LoadingBg = Panel("LoadingBg", "Loading...");
        v.rewardebtn = new GameObject("rewardebtn").AddComponent<Button>();

        var sound = new GameObject("SoundManager").AddComponent<SoundManager>();
        sound.MMSound = new AudioClip { name = "MMSound" };
        sound.BtnClick = new AudioClip { name = "BtnClick" };
        sound.BGSource = sound.gameObject.AddComponent<AudioSource>();
        sound.BtnSource = sound.gameObject.AddComponent<AudioSource>();

        new GameObject("CoinsManager").AddComponent<CoinsManager>();
        var camera = new GameObject("Camera");
        // The vehicles sit at the origin, so turning about one at 20 degrees a second, with frames
        // of 0.125 s, moves the camera 2.5 degrees a frame.
        camera.transform.position = new Vector3(0, 2, -6);
        camera.AddComponent<RG_RotateAround>();
    }

    public static void Level()
    {
        // LevelSelection and GamePlay share this builder, each holding only AdShow and its hidden
        // pause panel.
        new GameObject("AdShow").AddComponent<AdShow>().pausepanel = Panel("PausePanel", "Paused");
    }

    /// <summary>
    /// With no text set, the screen prints such a label as its name followed by ": " and nothing
    /// after it.
    /// </summary>
    static Text Label(string name) => new GameObject(name).AddComponent<Text>();

    static GameObject Panel(string name, string text)
    {
        var label = Label(name);
        label.text = text;
        label.gameObject.SetActive(false);
        return label.gameObject;
    }
}

public static class Program
{
    /// <summary>
    /// Register comes first because loading indexes the build list; Run(0) is one frame, enough to
    /// awaken and start the splash before the first screen is printed.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene(0);
        Engine.Run(0);
        Screen();
        // The loop's step prints the screen after every line, blank ones too, because continue
        // still runs it; the loop stops when ReadLine gives null at the end of input.
        for (string line; (line = Console.ReadLine()) != null; Screen())
        {
            var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            if (w[0] == "wait" && w.Length == 2)
            {
                // "wait 2" runs 16 frames of 0.125 s; the invariant culture reads "0.5" the same
                // on any system, and a word that is not a number throws out of Main.
                Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                continue;
            }
            // OBJECT METHOD [ARGUMENT]: a public method of the object or of one of its components.
            var hit = Engine.Objects.Where(o => o.name == w[0]).SelectMany(o => new object[] { o }.Concat(o.components))
                .SelectMany(c => c.GetType().GetMethods().Where(m => m.GetParameters().Length == w.Length - 2 && m.Name == w[1]).Select(m => (c, m)))
                .FirstOrDefault();
            // Objects with that name are searched in creation order, each object before its
            // components, for a public method of that name taking as many parameters as there are
            // words after it; "LoadingBg SetActive true" converts the third word to a bool, and a
            // word that will not convert throws.
            if (hit.m == null) Console.WriteLine("No object or method: " + line);
            else hit.m.Invoke(hit.c, hit.m.GetParameters().Select(p => Convert.ChangeType(w[2], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
        }
    }

    // The open scene's name, then each active object with its text where it has one.
    static void Screen() => Console.WriteLine("[" + SceneManager.GetActiveScene().name + "] " + string.Join(" | ",
        Engine.Objects.Where(o => o.activeSelf).Select(o => o.name + o.components.OfType<Text>().Select(t => ": " + t.text).FirstOrDefault())));
}
