/*
 * Builds the scr_client scene, optionally as a signed-in user and under a chosen culture, and
 * drives it with the tap, wait and escape words that Scenes.Run reads. Each test then checks what
 * was drawn, the captured console output, the static game state on scr_com and what the stub
 * social platform stored. Segment places extra segments in the head's path. Scores counts what the
 * leaderboard holds. Several tests rebuild the scene with Game() midway, and some move the rabbit
 * by hand so that later steps behave predictably.
 */
using System;
using GooglePlayGames.Native;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;
using static Play;

// The game, scr_client, as the start runs it.
public class GameTests
{
    /// <summary>
    /// Adds a segment at a world position to the end of scr_com.pozwonki and calls
    /// scr_igra.dobawit_ten_pozwonka for it.
    /// </summary>
    static GameObject Segment(float x, float y, float z)
    {
        var s = new GameObject("segment");
        s.transform.position = new Vector3(x, y, z);
        scr_com.pozwonki.Add(s);
        scr_igra.dobawit_ten_pozwonka();
        return s;
    }

    static int Scores()
    {
        // The value stays -1 only if the callback never runs. With PlayGamesPlatform as
        // Social.Active, the callback runs before LoadScores returns, and a board with no stored
        // scores gives 0.
        int n = -1;
        Social.LoadScores(scr_com.leaderboard, scores => n = scores.Length);
        return n;
    }

    [Fact]
    public void Start_ShowsTheMenuAndPreparesMusicAndAds()
    {
        Scene("scr_client", "anna");

        Assert.True(Drawn("risunki[1]") && Drawn("risunki[2]"));
        Assert.True(Drawn("\"Hi anna!\""));
        Assert.True(Drawn("Button (617.6, 197.6") && Drawn("Button (97.6, 197.6"));
        Assert.NotNull(GameObject.Find("fon_muzyka(Clone)"));
        // Contains is checked on one joined string, so these four lines must come in this order
        // with nothing between them.
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID created\nbanner YOUR_BANNER_AD_UNIT_ID loaded\ninterstitial YOUR_INTERSTITIAL_AD_UNIT_ID loaded\nbanner YOUR_BANNER_AD_UNIT_ID hidden", Out.ToString());
        Assert.True(scr_com.interstitial.IsLoaded());
    }

    [Theory]
    [InlineData(null, "en-US", "Hi guest!")]
    [InlineData("anna", "de-DE", "Hallo anna!")]
    [InlineData("anna", "ru-RU", "Привет anna!")]
    public void Start_GreetsInTheSystemsLanguage(string user, string culture, string greeting)
    {
        // The culture reaches the game through Application.systemLanguage, which the stub reads
        // from the two-letter name of CurrentUICulture; a null user gets the guest greeting.
        Scene("scr_client", user, culture);

        Assert.True(Drawn("\"" + greeting + "\""));
    }

    [Fact]
    public void Play_StartsAGameWhoseHeadMovesACellEveryStepAwayFromTheCamera()
    {
        Game();
        Do("wait 0.1");
        Assert.True(Drawn("\"score = 0\""));
        Near(new Vector3(-10, 0, 0), Head);
        Do("wait 0.22");
        Near(new Vector3(-20, 0, 0), Head);
        Assert.Equal("(0.0, 270.0, 0.0)", scr_com.golowa_ro.transform.eulerAngles.ToString());
    }

    [Fact]
    public void Turn_LeftTapTurnsTheRoomAQuarterAndTheHeadTheNewWay()
    {
        Game();
        Do("tap 100 240");
        Assert.Contains("sound zwuk_skrip", Out.ToString());
        Assert.True(scr_com.idet_multik);

        Do("wait 1.5");
        Assert.False(scr_com.idet_multik);
        Near(new Vector3(0, 0, 140), scr_com.model_kam.transform.position);
        for (int i = 0; i < 6; i++) Assert.Equal(i != 4, scr_com.stenki[i].renderer.enabled);
        Vector3 before = Head;
        Assert.True(before.x == 0 && before.z < 0);
        Do("wait 0.22");
        Near(before + new Vector3(0, 0, -10), Head);
    }

    [Fact]
    public void Turn_OntoTheSegmentNextToTheHead_IsRefused()
    {
        Game();
        // A left turn sends the head along -z, as Turn_LeftTap shows, so this segment at (0, 0,
        // -10) sits on the cell the head would enter.
        Segment(0, 0, -10);

        Do("tap 100 240");
        Assert.DoesNotContain("zwuk_skrip", Out.ToString());
        Assert.False(scr_com.idet_multik);

        // x 700 lies in the right half of the 800-pixel-wide screen, whereas the refused tap at
        // 100 lay in the left half.
        Do("tap 700 240");
        Assert.Contains("sound zwuk_skrip", Out.ToString());
    }

    [Fact]
    public void Eat_GrowsTheSnakeScoresAndPausesThenTheSegmentsFollow()
    {
        Game(rabbitX: -10, rabbitY: 0, rabbitZ: 0);
        Do("wait 0.1");

        Assert.Contains("sound zwuk_4awk", Out.ToString());
        Assert.True(Drawn("\"score = 1\""));
        Near(new Vector3(-10, 0, 0), Head);
        var segment = (GameObject)scr_com.pozwonki[0];
        Near(new Vector3(0, 0, 0), segment.transform.position);
        Vector3 rabbit = scr_com.krolik_ro.transform.position;
        Assert.True(rabbit != Head && Math.Abs(rabbit.x) <= 60 && Math.Abs(rabbit.y) <= 60 && Math.Abs(rabbit.z) <= 60);

        // The rabbit is moved off the head's line along -x, so the following steps do not reach
        // it.
        scr_com.krolik_ro.transform.position = new Vector3(50, 50, 50);
        Do("wait 1.9");
        Near(new Vector3(-10, 0, 0), Head);
        Do("wait 0.2");
        Near(new Vector3(-20, 0, 0), Head);
        Near(new Vector3(-10, 0, 0), segment.transform.position);
    }

    [Fact]
    public void Lose_LeavingTheRoomShowsTheLostScreenReportsAndShowsAds()
    {
        Game("anna");
        Do("wait 3");

        Assert.Equal("esce", scr_com.stadija_igry);
        Assert.True(Drawn("\"Hi anna!  score = 0\""));
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID shown at Bottom", Out.ToString());
        Assert.DoesNotContain("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", Out.ToString());
        // One stored score means the loss was reported, since the stub keeps scores only for an
        // authenticated user.
        Assert.Equal(1, Scores());

        Do("tap 600 216");
        scr_com.krolik_ro.transform.position = new Vector3(50, 50, 50);
        Do("wait 3");
        Assert.Equal("esce", scr_com.stadija_igry);
        Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", Out.ToString());
    }

    [Fact]
    public void Lose_MeetingASegmentOtherThanTheFirst_EndsTheGameUnreportedForAGuest()
    {
        Game();
        Segment(-10, 0, 0);
        // The segment here is first in pozwonki; meeting it leaves the game running.
        Do("wait 0.1");
        Assert.Equal("rabota", scr_com.stadija_igry);
        Assert.True(scr_com.idet_multik);

        // Game() rebuilds the scene. The far segment at (50, -50, 50) takes index 0, so the one in
        // the head's way is index 1.
        Game();
        Segment(50, -50, 50);
        Segment(-10, 0, 0);
        Do("wait 0.1");
        Assert.Equal("esce", scr_com.stadija_igry);
        // The result is 0, not -1: LoadScores did call back, with an empty board, because a
        // guest's report is not stored.
        Assert.Equal(0, Scores());
    }

    [Fact]
    public void LostScreen_LeaderboardReplayAndMenu()
    {
        Game("anna");
        // On the lost screen the taps at y 216 hit three buttons, as the checks below show: x 400
        // leaderboard, x 600 replay, x 200 menu.
        Do("wait 3", "tap 400 216");
        Assert.Contains("leaderboard YOUR_LEADERBOARD_ID: 0", Out.ToString());

        // Clears the captured output so that the next Contains sees only text written after this
        // point.
        Out.GetStringBuilder().Clear();
        Do("tap 600 216");
        Assert.Equal("rabota", scr_com.stadija_igry);
        Near(new Vector3(0, 0, 0), Head);
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID hidden", Out.ToString());

        scr_com.krolik_ro.transform.position = new Vector3(50, 50, 50);
        Do("wait 3");
        Out.GetStringBuilder().Clear();
        Do("tap 200 216");
        Assert.Equal("na4alo", scr_com.stadija_igry);
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID hidden", Out.ToString());
    }

    [Fact]
    public void Help_ShowsTextThenTheSecondScreenWhereTapsTurnButItsBackButtonDoesNot()
    {
        Scene("scr_client");
        // The extra 0.02 seconds gives the help screen one more frame to draw before Drawn is
        // checked.
        Do("tap 140 240", "wait 0.02");
        Assert.True(Drawn("The game is played on board a space"));

        Do("tap 568 58", "tap 100 240", "wait 1.5");
        Assert.Equal("help2", scr_com.stadija_igry);
        Assert.Contains("sound zwuk_skrip", Out.ToString());
        Near(new Vector3(0, 0, 140), scr_com.model_kam.transform.position);
        Assert.False(Shown(scr_com.ten_golowy_ro, "Cube"));

        Out.GetStringBuilder().Clear();
        Do("tap 232 58", "wait 0.1");
        Assert.Equal("help1", scr_com.stadija_igry);
        Assert.DoesNotContain("zwuk_skrip", Out.ToString());
        Assert.False(scr_com.idet_multik);

        Do("tap 232 58");
        Assert.Equal("na4alo", scr_com.stadija_igry);
    }

    [Fact]
    public void Escape_WalksBackToTheMenuThenSignsOutAndQuits()
    {
        Game("anna");
        Do("wait 3");
        Out.GetStringBuilder().Clear();
        Do("escape");
        Assert.Equal("na4alo", scr_com.stadija_igry);
        Assert.Contains("banner YOUR_BANNER_AD_UNIT_ID hidden", Out.ToString());

        Do("tap 140 240", "tap 568 58");
        // Escape held for the whole wait counts once, because the stub raises escapeDown only on
        // the frame Escape goes from up to down; help2 goes back to help1 and no further.
        Input.escape = true;
        Do("wait 0.1");
        Input.escape = false;
        Do("wait 0.02");
        Assert.Equal("help1", scr_com.stadija_igry);
        Do("escape");
        Assert.Equal("na4alo", scr_com.stadija_igry);

        Assert.True(Social.localUser.authenticated);
        Do("escape");
        Assert.True(Engine.QuitCalled);
        Assert.False(Social.localUser.authenticated);
    }

    [Fact]
    public void Shadows_StandOnTheWallAndHideWhileTheRoomTurns()
    {
        Game(rabbitX: -10, rabbitY: 0, rabbitZ: 0);
        Do("wait 0.1");
        scr_com.krolik_ro.transform.position = new Vector3(30, 30, 30);
        Do("wait 2.1");

        var segmentShadow = (GameObject)scr_com.teni_pozwonkow[0];
        // z = -99 is one unit inside the wall that Room places at z = -100, while x and y follow
        // the head, the rabbit and the segment.
        Near(new Vector3(-20, 0, -99), scr_com.ten_golowy_ro.transform.position);
        Near(new Vector3(30, 30, -99), scr_com.ten_krolika_ro.transform.position);
        Near(new Vector3(-10, 0, -99), segmentShadow.transform.position);

        Do("tap 100 240");
        Assert.False(Shown(scr_com.ten_golowy_ro, "Cube") || Shown(scr_com.ten_krolika_ro, "noga_teni") || Shown(segmentShadow, "Cube1"));
        Do("wait 1.5");
        Assert.True(Shown(scr_com.ten_golowy_ro, "Cube") && Shown(scr_com.ten_krolika_ro, "noga_teni") && Shown(segmentShadow, "Cube1"));
    }

    [Fact]
    public void UnsupportedAppStateClient_ThrowsItsMessageAndRefusesNone()
    {
        var client = new UnsupportedAppStateClient("no saved state here");

        Assert.Equal("no saved state here", Assert.Throws<NotImplementedException>(() => client.LoadState(0, null)).Message);
        Assert.Equal("no saved state here", Assert.Throws<NotImplementedException>(() => client.UpdateState(0, new byte[1], null)).Message);
        Assert.Throws<ArgumentNullException>(() => new UnsupportedAppStateClient(null));
    }
}
