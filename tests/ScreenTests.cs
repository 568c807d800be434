/*
 * Each test builds one script's scene through Scene, which clears the shared scr_com fields, sets
 * the user and culture, and sends console output to a fresh writer, then drives it with tap and
 * wait commands through Do. Results are read from drawn GUI labels, from printed output or from
 * the returned behaviour's fields. Because that state is static and process-wide, the tests rely
 * on the assembly setting that turns off parallel runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The scripts that each ran in a scene of their own.
public class ScreenTests
{
    [Fact]
    public void PlayGamesScreen_SignsInKeepsProgressAndScoresAndSignsOut()
    {
        // Passing "anna" sets PLAY_GAMES_USER, and the drawn label below shows that name after
        // sign-in.
        Scene("scr_c_google", "anna");
        Do("tap 100 50", "wait 0.02");
        Assert.True(Drawn("\"anna Online anna\""));
        Do("tap 600 360", "wait 0.02");
        Assert.True(Drawn("\" pusto \""));

        Do("tap 300 50", "tap 600 50", "tap 100 140", "tap 800 140", "tap 600 260", "tap 600 360", "wait 0.02");
        Assert.True(Drawn("\" scores.Length = 2\""));
        // Out.ToString() keeps screen lines too, unlike Said, so these checks look at the raw
        // output.
        Assert.Contains("leaderboard LEADERBOARD_ID: 5000, 7000", Out.ToString());
        Assert.Contains("achievement ACHIEVEMENT_ID: 100\nachievement INCREMENTAL_ACHIEVEMENT_ID: 5", Out.ToString());

        Do("tap 200 360", "tap 800 140", "tap 100 220");
        // Said drops lines starting with "-- screen:" or two spaces, so this shows the last three
        // taps printed nothing after the leaderboard line.
        Assert.EndsWith("leaderboard LEADERBOARD_ID: 5000, 7000\n", Said);
        Assert.False(Social.localUser.authenticated);
    }

    [Fact]
    public void PlayGamesScreen_WithoutAUser_SaysLoginFailed()
    {
        // With no user, the environment variable is set to null, which removes it, and sign-in
        // fails.
        Scene("scr_c_google");
        Do("tap 100 50", "wait 0.02");

        Assert.True(Drawn("\"Login failed for some reason\""));
    }

    [Fact]
    public void AdsScreen_ShowsTheInterstitialOncePerLoadAndTheBanner()
    {
        Scene("test_reklamy");
        Assert.True(Drawn("\"App.sys:Lang = English\""));

        // The interstitial is tapped twice before any wait, and the label then reports that it is
        // not ready.
        Do("tap 100 260", "tap 100 260", "wait 0.02");
        Assert.True(Drawn("\"ss = Interstitial is not ready yet.\""));
        Do("tap 100 260", "tap 300 25", "tap 700 260");
        Assert.EndsWith(string.Join("\n",
            "INTERSTITIAL_AD_UNIT_ID shown",
            "interstitial ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID loaded",
            "interstitial ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID shown",
            "banner ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID shown at Bottom",
            "banner ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID hidden\n"), Said);
    }

    [Fact]
    public void Rings_TurnTheCurrentLevelsAndStepTheOtherIndex()
    {
        // Scene returns the built behaviour, so the cast gives access to its krasn and
        // wertik_urowni fields.
        var rings = (test_wr_knopkami)Scene("test_wr_knopkami");
        Do("tap 100 260", "wait 0.02");
        Assert.True(Drawn("\" ukaz_wert_urownja = 1\"") && Drawn("\"ugly gor = (0.0, 90.0, 0.0)\""));
        Near(new Vector3(0, 0, -10), rings.krasn.position);

        Do("tap 300 455", "wait 0.02");
        Assert.True(Drawn("\"ukaz_goriz_urownja = 1\"") && Drawn("\"ugly wert = (0.0, 0.0, 270.0)\""));
        Assert.Equal("(0.0, 0.0, 270.0)", rings.wertik_urowni[1].transform.eulerAngles.ToString());
    }

    [Fact]
    public void Sphere_ATapTurnsItAQuarterByItsTable()
    {
        Scene("test_wrasc");
        Do("tap 100 240", "wait 1.5");

        Assert.True(Drawn("\" maska_poiska = (100.0, 10.0, -1.0)\""));
        Assert.True(Drawn("\"delta_ugla_multika =(0.0, -9.0, 0.0)\""));
        Assert.True(Drawn("\"sf eu =(0.0, 270.0, 0.0)\""));
    }

    [Fact]
    public void RoundButton_ShowsPressedThenReportsTheRelease()
    {
        Scene("test");
        // Right after the tap only the pressed image is drawn; the "nazhata" label appears only
        // after a wait.
        Do("tap 140 384");
        Assert.True(Drawn("risunki[1]"));
        Assert.False(Drawn("nazhata"));

        Do("wait 0.02");
        Assert.True(Drawn("\"nazhata\""));
        Assert.Contains("maska= 1 scr_com.knopka_myshi_nazhata = True\nmaska= 10 ", Out.ToString());
    }

    [Fact]
    public void TableWriter_SavesTheTableIntoTheDataFolder()
    {
        // The current directory is process-wide, so it is moved to a fresh temporary folder for
        // the scene and restored in finally.
        string folder = Directory.CreateTempSubdirectory().FullName;
        string was = Environment.CurrentDirectory;
        Environment.CurrentDirectory = folder;
        try
        {
            Scene("pe4at_texta");
            Assert.True(Directory.Exists(Path.Combine(folder, "Savegames")));
            Assert.True(Drawn("\"" + folder + "/Savegames\""));

            Do("tap 75 25");
            string[] lines = File.ReadAllLines(Path.Combine(folder, "Savegames", "Savegame.txt"));
            Assert.Equal(6, lines.Count(l => l.StartsWith("//=========== ")));
            // Index 45 is zero-based, so this is the file's 46th line.
            Assert.Equal("//=========== -1 =========;", lines[45]);
            Assert.Equal("\t\ttab_reshenij[47]   = new Vector4(-1,-10,2,0);", lines.Last());
            Assert.Contains("File written!", Out.ToString());
        }
        finally
        {
            Environment.CurrentDirectory = was;
        }
    }
}
