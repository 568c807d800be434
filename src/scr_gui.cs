/*
 * Static drawing routines for the game's screens, all working from fractions of Screen.width and
 * Screen.height. Because they call GUI functions they are meant to run inside an OnGUI pass.
 * gui_na4alo draws the opening screen (title, picture, greeting and two round buttons), gui_rabota
 * draws the score during play, and gui_esce draws the end screen with three buttons. The buttons
 * change scr_com.stadija_igry and call scr_start.o4er_start. fon supplies the full-screen
 * background, and daj_soob picks one of three strings by scr_com.Nr_jazyka.
 */
using UnityEngine;

public class scr_gui : MonoBehaviour {

	static public void gui_na4alo()
    {
        // The background is drawn first so the title, picture and buttons are painted over it.
        fon();
        scr_com.wklju4it_fonowuju_muzyku();
        //risovanie nadpisi
        float wd = 0.9f*Screen.width;
        // This centres the title horizontally. For example, with a width of 1000, wd is 900 and px
        // is 50.
        float px = (Screen.width - wd) / 2;
        float hth = 0.15f * Screen.height;
        float py = 0.02f * Screen.height;
        GUI.DrawTexture(new Rect(px, py, wd, hth), scr_com.risunki[1]);
        //kartinka krolika........
        wd = 0.3f*Screen.width;
        px = (Screen.width - wd) / 2;
        hth = 0.6f * Screen.height;                                    
        // The picture spans from 0.35 to 0.95 of the screen height.
        py = 0.35f * Screen.height; 
        GUI.DrawTexture(new Rect(px, py, wd, hth), scr_com.risunki[2]);
        wd = Screen.width;
        hth= 0.081f*Screen.height;
        px = (Screen.width - wd) / 2;
        // The greeting sits halfway between the bottom of the title (0.02 + 0.15 = 0.17 of the
        // height) and the top of the picture (0.35), which gives 0.26 of the height.
        py = (0.02f*Screen.height+0.15f*Screen.height+0.35f * Screen.height)/2;
        string ss = "Loading...";
        // An empty username keeps the "Loading..." text.
        if (scr_com.username != string.Empty)
        {
            ss = daj_soob("Hi ", "Hallo ", "Привет ") + scr_com.username + "!";
        }
        GUI.Label(new Rect(px, py, wd, hth), ss);
        //dal'she knopki

        float wks = 0.25f * Screen.width;
        float hks = 0.25f * Screen.height;
        float rad = hks/2;
        // The two buttons are centred at 0.175 and 0.825 of the screen width, halfway down the
        // screen, with a radius of one eighth of the height.
        float dv = 0.7f * Screen.width;
        float dv_4 = dv / 4;
        float pX_2 = dv_4;
        float pX_3 = Screen.width - dv_4;
        
        float pY_2 = 0.5f * Screen.height;
        
        //knopka.....
        if(scr_krug.kruglaja_knopka(pX_3, pY_2, rad, 6))
        {
            scr_start.o4er_start();
            // The right button starts play by switching the stage to "rabota". The left button
            // below switches to the "help1" stage.
            scr_com.stadija_igry = "rabota";
        }
        if (scr_krug.kruglaja_knopka(pX_2, pY_2, rad, 10))
        {
            scr_com.stadija_igry = "help1";
        }



    }
    /// <summary>
    /// Nr_jazyka 0 selects soob0 and 1 selects soob1. Any other value, including negative ones,
    /// selects soob2.
    /// </summary>
    static public string daj_soob(string soob0, string soob1, string soob2)
    {
        if (scr_com.Nr_jazyka == 0) { return soob0; }
        if (scr_com.Nr_jazyka == 1) { return soob1; }
        return soob2;
     }
    static public void gui_rabota()
    { 
        // Music is switched off during play, while the opening and end screens switch it on.
        scr_com.wyklju4it_fonowuju_muzyku();
        float wd = 0.2f*Screen.width ;
        float hth = 0.08f*Screen.height;
        float px = 0;
        float py = 0;
        GUI.Label(new Rect(px, py, wd, hth), daj_soob("score = ","Punkte = ","очки = ") + scr_com.o4ki);



    }
    static public void gui_esce()
    {
        fon();
        scr_com.wklju4it_fonowuju_muzyku();
        // Unlike gui_na4alo, this screen does not check for an empty username.
        string ss = daj_soob("Hi ", "Hallo ", "Привет ") + scr_com.username + "!";
        ss += "  " + daj_soob("score = ", "Punkte = ", "очки = ") + scr_com.o4ki;
        float wd = Screen.width;  
        float px = (Screen.width - wd) / 2;
        float hth = 0.07f * Screen.height;
        float py =hth;
        
        GUI.Label(new Rect(px, py, wd, hth), ss);
        //dalee knopki
        float pX_1 = Screen.width /4;
        float pX_2 = Screen.width /2;
        float pX_3 = 0.75f * Screen.width;
        float pY = 0.45f * Screen.height;

        float wks = 0.25f * Screen.width;
        float hks = 0.25f * Screen.height;
        float rad = hks / 2; 
        if (scr_krug.kruglaja_knopka(pX_3, pY, rad, 6))
        {
            // Both restart buttons hide the banner before restarting. The leaderboard button
            // leaves it showing.
            scr_com.bannerView.Hide();
            scr_start.o4er_start();
        }
        if (scr_krug.kruglaja_knopka(pX_2, pY, rad, 7))
        {
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(scr_com.leaderboard);
        }
        
        if (scr_krug.kruglaja_knopka(pX_1, pY, rad, 5))
        {
            scr_com.bannerView.Hide();
            scr_start.o4er_start();
            // Only the left button also returns the stage to "na4alo". The right button restarts
            // without changing the stage here.
            scr_com.stadija_igry = "na4alo";
        }
          
    }
    static  public void  fon()
    {
        int masfn = 0;
        // The "help1" stage uses texture 3. Every other stage uses texture 0.
        if (scr_com.stadija_igry == "help1") masfn = 3;

        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), scr_com.risunki[masfn]);
        
    }
}
