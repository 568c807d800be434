/*
 * A test screen for Google Play Games services built on Unity's immediate-mode GUI. Start
 * activates the Play Games platform. Each OnGUI pass then draws a status line and a set of buttons
 * that sign in, report achievement progress and scores, open the platform's leaderboard and
 * achievement screens, load scores and sign out. Results come back in asynchronous callbacks,
 * which store a message in ss, and the top label shows that message on later passes. The reporting
 * buttons act only when Social.localUser.authenticated is true, while the viewing, score-loading
 * and sign-out buttons are not gated.
 */
using UnityEngine;
using System;

using GooglePlayGames;

public class scr_c_google : MonoBehaviour
{
    public GUISkin skin;
    static Action<bool> fx;
    public int incrementalCount = 5;
    string leaderboard = "LEADERBOARD_ID";
    string achievement = "ACHIEVEMENT_ID";
    string incremental = "INCREMENTAL_ACHIEVEMENT_ID";
    /// <summary>
    /// Status text written by the callbacks and drawn by the top label. It starts empty, so the
    /// label is blank until the first callback runs.
    /// </summary>
    string ss = string.Empty;
    // Use this for initialization
    void Start()
    {
        // Activate makes Play Games the active Social platform. The casts of Social.Active to
        // PlayGamesPlatform further down depend on this having run first.
        PlayGamesPlatform.Activate();
    }

    public void OnGUI()
    {
        // The skin is assigned on every pass, before any control is drawn, so all the labels and
        // buttons below use it.
        GUI.skin = skin;
        GUI.Label(new Rect(0, 0, Screen.width, 40), ss);

        if (GUI.Button(new Rect(0, 30, 200, 40), "Log In"))
        {
            // Authenticate returns at once and calls back later. ss is therefore updated after the
            // click, and the label picks it up on a following GUI pass.
            Social.localUser.Authenticate((bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("You've successfully logged in");
                        // On success the status line shows the user's name, state and id,
                        // separated by spaces.
                        ss = Social.localUser.userName + " " + Social.localUser.state + " " + Social.localUser.id;
                    }
                    else
                    {
                        Debug.Log("Login failed for some reason");
                        ss = "Login failed for some reason";
                    }
                });
        }
        if (GUI.Button(new Rect(250, 30, 270, 40), "Unlock Achievement"))
        {
            // Without authentication the press does nothing and leaves ss unchanged.
            if (Social.localUser.authenticated)
                Social.ReportProgress(achievement, 100.0f, (bool success) =>
                {
                    if (success)
                    {
                        Debug.Log("You've successfully logged in");
                        ss = "You've successfully logged in";
                    }
                    else
                    {
                        Debug.Log("Login failed for some reason");
                        ss = "Login failed for some reason";
                    }
                });
        }
        // incrementalCount is used only in this caption. The IncrementAchievement call below
        // always passes 5 steps and ignores its result.
        if (GUI.Button(new Rect(550, 30, 650, 40), "Press " + incrementalCount + "more times to unlock incremental acheivment"))
        {
            if (Social.localUser.authenticated)
                ((PlayGamesPlatform)Social.Active).IncrementAchievement(incremental, 5, (succes) => { });
        }
        if (GUI.Button(new Rect(0, 120, 550, 40), "Post your 5000 points to the leaderboard"))
        {
            // ReportScore runs asynchronously. On success the callback opens the leaderboard
            // screen for the same leaderboard ID; on failure it writes a status message instead.
            if (Social.localUser.authenticated)
                Social.ReportScore(5000, leaderboard, (bool success) =>
                {
                    if (success)
                    {
                        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
                    }
                    else
                    {
                        Debug.Log("Login failed for some reason");
                        ss = "Login failed for some reason";
                    }

                });
        }
        if (GUI.Button(new Rect(600, 120, 800, 40), "Post your 7000 points to the leaderboard"))
        {
            if (Social.localUser.authenticated)
                Social.ReportScore(7000, leaderboard, (bool success) => {
                    if (success)
                    {
                        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
                    }
                    else
                    {
                        Debug.Log("Login failed for some reason");
                        ss = "Login failed for some reason";
                    }
                });
        }
        if (GUI.Button(new Rect(0, 200, 550, 40), "Show Leaderboard"))
        {
            // With no ID argument the platform shows its general leaderboard screen, unlike the
            // ID-specific call under the next button.
            Social.ShowLeaderboardUI();
        }
        if (GUI.Button(new Rect(0, 240, 400, 40), "Show Specific Leaderboard"))
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(leaderboard);
        }
        if (GUI.Button(new Rect(500, 240, 400, 40), "Show Achievments"))
        {
            Social.ShowAchievementsUI();
        }
        if (GUI.Button(new Rect(500, 340, 400, 40), "4itat retingi"))
        {
            // LoadScores fills ss once its callback runs: the number of scores returned when there
            // are any, otherwise the fixed text below.
            Social.LoadScores(leaderboard, scores =>
            {
                if (scores.Length > 0)
                {
                    ss = " scores.Length = " + scores.Length;

                   
                }
                else
                {
                    ss = " pusto ";
                }
                
            });
        }
        // Signing out does not clear ss, so the last status message stays visible.
        if (GUI.Button(new Rect(0, 340, 400, 40), "Sign Out"))
        {
            ((PlayGamesPlatform)Social.Active).SignOut();

        }

    }
}
