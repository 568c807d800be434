using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene through the start's own code and feeds it the start's commands.
static class Play
{
    public static StringWriter Out;

    public static MonoBehaviour Scene(string script, string user = null, string culture = "en-US")
    {
        Environment.SetEnvironmentVariable("PLAY_GAMES_USER", user);
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        scr_com.username = string.Empty;
        scr_com.ch_inter_reklamy = 0;
        scr_com.timer_update = 0.05f;
        scr_com.idet_multik = false;
        scr_com.knopka_myshi_nazhata = false;
        scr_com.pozwonki.Clear();
        scr_com.teni_pozwonkow.Clear();
        Out = new StringWriter();
        Console.SetOut(Out);
        return Scenes.Build(script);
    }

    // The game started and its play button pressed, the rabbit put at a place of the test's.
    public static void Game(string user = null, float rabbitX = 50, float rabbitY = 50, float rabbitZ = 50)
    {
        Scene("scr_client", user);
        Do("tap 660 240");
        scr_com.krolik_ro.transform.position = new Vector3(rabbitX, rabbitY, rabbitZ);
    }

    public static void Do(params string[] commands)
    {
        foreach (string c in commands) Scenes.Run(c);
    }

    // What was printed, less the screens.
    public static string Said => string.Join("\n", Out.ToString().Split('\n').Where(l => !l.StartsWith("-- screen:") && !l.StartsWith("  ")));

    public static bool Drawn(string what) => GUI.drawn.Any(d => d.Contains(what));

    public static Vector3 Head => scr_com.golowa_ro.transform.position;

    public static bool Shown(GameObject o, string child) => o.transform.FindChild(child).renderer.enabled;

    public static void Near(Vector3 expected, Vector3 actual) => Assert.True(scr_igra.wektora_priblizielno_rawny(expected, actual), "expected " + expected + ", got " + actual);
}
