/*
 * Build clears the engine, attaches the named script to a new host object, fills the script's
 * public fields with fresh scene objects and assets, places the fixed geometry some scripts
 * expect, and runs a first frame. Run turns one text command into input flags and frames. Frame
 * prints the frame's GUI drawing only when it differs from the last one printed. That printed list
 * is the only state kept between frames, and each Build resets it, so Build must come before Run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does the engine's part: builds the scene of a script and runs its frames from commands.
public static class Scenes
{
    public static readonly string[] Names = { "scr_client", "scr_c_google", "test_reklamy", "test_wr_knopkami", "test_wrasc", "test", "pe4at_texta" };

    public const string Commands = "commands: tap X Y | escape | wait S | show";

    static List<string> shown = new List<string>();

    // The objects the script's public fields take, named as the fields, and its first frame.
    public static MonoBehaviour Build(string script)
    {
        Engine.Clear();
        shown = new List<string>();
        // The name is looked up in the assembly holding scr_com, and an unknown name gives null,
        // so callers first check it against Names.
        Type type = typeof(scr_com).Assembly.GetType(script);
        var host = new GameObject(script);
        // AddComponent<T> is called through reflection because the type is known only at run time;
        // the call also registers the script for Engine.Frame.
        var s = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(host, null);
        foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // The field's current value goes in so that arrays keep the length their initializer
            // gave them.
            f.SetValue(s, Make(f.FieldType, f.Name, f.GetValue(s)));
        }
        if (s is scr_client game)
        {
            Room(game);
        }
        if (s is scr_client || s is test)
        {
            new GameObject("krolik_anima");
        }
        if (s is test_wrasc sphere)
        {
            sphere.model_kam.transform.position = new Vector3(140, 0, 0);
            sphere.model_kam_y.transform.position = new Vector3(0, 20, 0);
        }
        if (s is test_wr_knopkami rings)
        {
            Transform[] parts = { rings.krasn, rings.sinij, rings.zheltyj, rings.zelenyj, rings.rozowyj };
            for (int i = 0; i < parts.Length; i++) parts[i].position = new Vector3(10 * (i + 1), 0, 0);
        }
        Frame();
        return s;
    }

    static object Make(Type t, string name, object given)
    {
        if (t == typeof(GameObject)) return new GameObject(name);
        if (t == typeof(Transform)) return new GameObject(name).transform;
        if (t.IsArray)
        {
            var a = (Array)given;
            // The array is filled in place with elements named like risunki[1], so array fields
            // must already hold an array.
            for (int i = 0; i < a.Length; i++) a.SetValue(Make(t.GetElementType(), name + "[" + i + "]", null), i);
            return a;
        }
        if (!typeof(UnityEngine.Object).IsAssignableFrom(t)) return given;
        var asset = (UnityEngine.Object)Activator.CreateInstance(t);
        asset.name = name;
        return asset;
    }

    // The walls, the sphere at the origin, and the prefabs with the children the scripts look up.
    static void Room(scr_client g)
    {
        GameObject[] walls = { g.stenka0, g.stenka1, g.stenka2, g.stenka3, g.stenka4, g.stenka5 };
        for (int i = 0; i < 6; i++)
        {
            var p = new Vector3(0, 0, 0);
            // i / 2 picks the axis and i % 2 the side: stenka0 sits at x = 100, stenka1 at x =
            // -100, and so on up to stenka5 at z = -100.
            p[i / 2] = i % 2 == 0 ? 100 : -100;
            walls[i].transform.position = p;
        }
        Prefab(g.pozwonok);
        Prefab(g.fon_muzyka);
        Prefab(g.ten_golowy, "Cylinder", "Cube");
        Prefab(g.ten_pozwonka, "Cube1", "Cube2", "Cylinder");
        Prefab(g.ten_krolika, "noga_teni", "nizh_pidzhak_teni", "werx_pidzhak_teni", "golowa_teni", "uxo_teni");
    }

    static void Prefab(GameObject template, params string[] children)
    {
        // The children are parented first, so Engine.Prefab takes them out of the scene together
        // with the template.
        foreach (string c in children) new GameObject(c).transform.parent = template.transform;
        Engine.Prefab(template);
    }

    // Runs a frame and prints its drawing where it differs from the frame before's.
    public static void Frame()
    {
        if (Engine.QuitCalled) return;
        Engine.Frame();
        if (GUI.drawn.SequenceEqual(shown)) return;
        // This is a copy, because GUI.drawn is cleared and refilled every frame.
        shown = new List<string>(GUI.drawn);
        Console.WriteLine("-- screen:");
        foreach (string d in shown) Console.WriteLine("  " + d);
    }

    // One command: tap X Y, escape, wait S, show.
    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        if (w[0] == "tap" && w.Length == 3)
        {
            // For tap 600 216, mousePosition.y becomes 480 - 216 = 264, and GUI.Button turns it
            // back into 216, so X and Y are GUI coordinates from the top left.
            Input.mousePosition = new Vector3(Number(w[1]), Screen.height - Number(w[2]), 0);
            Input.pointer = true;
            // The pointer goes down on one frame and up on the next, and GUI.Button is true only
            // on the release frame, so a tap takes two frames.
            Frame();
            Input.pointer = false;
            Frame();
        }
        else if (w[0] == "escape")
        {
            Input.escape = true;
            Frame();
            Input.escape = false;
            Frame();
        }
        else if (w[0] == "wait" && w.Length == 2)
        {
            // With 0.02-second frames, wait 0.1 runs 5 frames, and a wait under 0.01 or below zero
            // runs none.
            for (int i = (int)Math.Round(Number(w[1]) / Time.deltaTime); i > 0; i--) Frame();
        }
        else if (w[0] == "show")
        {
            foreach (GameObject o in Engine.Objects)
                Console.WriteLine(o.name + " " + o.transform.position + " " + (o.renderer.enabled ? "on" : "off"));
        }
        else
        {
            Console.WriteLine(Commands);
        }
    }

    /// <summary>
    /// Parsing is invariant, so 0.5 is read with a dot under any current culture; a non-number
    /// throws FormatException, which Program.cs answers with the command list.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
}
