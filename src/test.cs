/*
 * A test scene that plays an animation on a named object every frame and draws one round button.
 * The button detects presses through a two-digit mouse history, maska. At most every 0.02 s of
 * accumulated time, the previous sample is shifted into the tens digit and the current press state
 * is put into the units digit, so maska only takes the values 0, 1, 10 and 11. kruglaja_knopka
 * reads that history to choose the pressed texture and to report a click when the button is
 * released.
 */
using UnityEngine;

public class test : MonoBehaviour {

    public GUISkin guiSkun_proz;
    GameObject krol;
    /// <summary>
    /// Once set, nazh is never cleared, so the label stays visible after the first click.
    /// </summary>
    bool nazh;
    int maska;
    float timer_GUI;
    public Texture[] risunki = new Texture[2];

	// Use this for initialization
	void Start () 
    {
        // The object is looked up by name once, and Update uses it on every frame.
        krol = GameObject.Find("krolik_anima");
	}
	
	// Update is called once per frame
	void Update () 
    {
        krol.animation.Play("rukaAction");
    }
    void OnGUI()
    {
        float hks = 0.25f * Screen.height;
        float rad = hks / 2;
        float dv_4 = 0.7f * Screen.width / 4;
        float pX_2 = dv_4;
        float pY_1 = 0.8f * Screen.height;
        GUI.skin = guiSkun_proz;
        if (kruglaja_knopka(pX_2, pY_1, rad, 0))
        {
            // The button is checked against maska before this pass updates it, so a click shows up
            // one sample after the release.
            nazh = true;
        }
        if (nazh)
        {
            GUI.Label(new Rect(0, 0, 200, 50), "nazhata");
        }
        // The timer counts down by Time.deltaTime on every OnGUI call, and it returns early until
        // the timer has run out.
        timer_GUI -= Time.deltaTime;
        if (timer_GUI > 0)
        {
            return;
        }
        timer_GUI = 0.02f;
        scr_igra.zapis_sostojanija_myshki();
        // Multiplying by 10 and dropping 100 keeps only two digits. For example, 11 becomes 110
        // and then 10, and adding 1 for a current press gives 11.
        maska = maska * 10;
        if (maska >= 100)
        {
            maska = maska - 100;
        }
        if (scr_com.knopka_myshi_nazhata)
        {
            maska = maska + 1;
        }
        print("maska= " + maska + " scr_com.knopka_myshi_nazhata = " + scr_com.knopka_myshi_nazhata);
    }
    bool kruglaja_knopka(float x, float y, float radius, int Nr_ris)
    {
        int nomer_ris = Nr_ris;
        bool nazhata = false;
        if (scr_krug.palec_w_kruge(x, y, radius))
        {
            // A units digit of 1 means the pointer is pressed inside the circle, so the next
            // texture, Nr_ris + 1, is drawn.
            if (maska == 1 || maska == 11)
            {
                nomer_ris = Nr_ris + 1;
            }
            // 10 means the previous sample was pressed and the current one is not: a release
            // inside the circle counts as a click.
            if (maska == 10)
            {
                nazhata = true;
            }
        }
        // The texture fills the circle's bounding square, centred on (x, y). risunki has two
        // slots, which covers Nr_ris 0 and its pressed texture 1.
        GUI.DrawTexture(new Rect(x - radius, y - radius, 2 * radius, 2 * radius), risunki[nomer_ris]);
        return nazhata;
    }
    void OnApplicationQuit()
    {
    }
    void OnApplicationPause()
    {
    }
}
