/*
 * Turns a sphere, together with two marker objects parented to it, by 90-degree steps in an
 * animation. The axis and direction are chosen from a 48-row table. Update either advances a
 * running animation or checks for a click. On a click, daj_delta_ugla_multika builds a search key
 * from the markers' positions and the touched screen region, looks up an axis code and turns it
 * into a per-step angle change. reakcija_na_click then resets the sphere to zero rotation without
 * moving the markers and starts the animation. The animation state is shared through scr_com
 * fields.
 */
using UnityEngine;

public class test_wrasc: MonoBehaviour {

    public GameObject sfera_wrasc;
    public GameObject model_kam;
    public GameObject model_kam_y;
    public GameObject model_kam_z;
    public GUISkin guiSkun;
    Vector3 maska_poiska;
    /// <summary>
    /// Each row holds the back-marker mask, the left-marker mask, the region size 1 or 2, and a
    /// result code: ±100, ±10 or ±1.
    /// </summary>
    Vector4[] tab_reshenij = new Vector4[48];
    float shirina_labelja = 520;
    float wysota = 50;
    void Start()
    {
        // The sphere is set to zero rotation before the markers are parented, so they attach to an
        // unrotated sphere.
        sfera_wrasc.transform.eulerAngles = new Vector3(0, 0, 0);
        model_kam.transform.parent = sfera_wrasc.transform;
        model_kam_y.transform.parent = sfera_wrasc.transform;
        zapolnit_tab_reshenij();
    }

	// Update is called once per frame
    void Update()
    {
        // While an animation runs, clicks are not polled.
        if (scr_com.idet_multik)
        {
            multik();
        }
        else
        {
            reakcija_na_click();
        }
	}
    void OnGUI()
    {
        GUI.skin = guiSkun; 
        labeli();
    }
    void multik()
    {
        scr_com.timer_update -= Time.deltaTime;
        if (scr_com.timer_update > 0)
        {
            return;
        }
        // One step happens every 0.1 s: alfa_multika grows by 0.1 and the delta is added to the
        // sphere's angles. Ten steps of 9 degrees make about a 90-degree turn.
        scr_com.timer_update = 0.1f;
        scr_com.alfa_multika += 0.1f;
        Vector3 eu =   sfera_wrasc.transform.eulerAngles;
            eu += scr_com.delta_ugla_multika;
        sfera_wrasc.transform.eulerAngles = eu;
         // The animation ends once alfa_multika reaches 1. reakcija_na_click resets it to 0 before
         // each animation.
         if (scr_com.alfa_multika >= 1) scr_com.idet_multik = false;

    }
    void labeli()
    {
        GUI.Label(new Rect(0, 0, shirina_labelja, wysota), " maska_poiska = " + maska_poiska);
        GUI.Label(new Rect(0, 1*wysota, shirina_labelja, wysota), "delta_ugla_multika =" + scr_com.delta_ugla_multika);
        GUI.Label(new Rect(0, 2*wysota, shirina_labelja, wysota), "sf eu =" + sfera_wrasc.transform.eulerAngles);
    }
    /// <summary>
    /// The components are the usual cross product v1 × v2, and the result is negated. For example,
    /// (1,0,0) and (0,1,0) give (0,0,1), which is returned as (0,0,-1).
    /// </summary>
    Vector3 daj_wektornoe_proizwedenie_lew(Vector3 v1, Vector3 v2)
    {
        Vector3 ans = new Vector3(0, 0, 0);
        ans.x = v1.y * v2.z - v2.y*v1.z;
        ans.y = -(v1.x * v2.z - v2.x*v1.z);
        ans.z = v1.x * v2.y - v2.x*v1.y;
   
        return -ans;
    }
    /// <summary>
    /// Values in the range from -1 to 1 count as 0. For example, 0.8 gives 0, 1.5 gives 1 and -3
    /// gives -1.
    /// </summary>
    float sign(float tchislo)
    {
        if(tchislo>1){return 1;}
        if(tchislo<-1){return -1;}
        return 0;
    
    }
    void reakcija_na_click()
    {
        scr_igra.zapis_sostojanija_myshki();
        if (!scr_com.knopka_myshi_nazhata) return;

        // The flag is cleared here so that this press starts only one animation.
        scr_com.knopka_myshi_nazhata = false;
        // The delta is computed before the reset below, because the masks read the markers'
        // positions in the current orientation.
        scr_com.delta_ugla_multika = daj_delta_ugla_multika();
        scr_com.alfa_multika = 0;
        // The markers are detached before the rotation is zeroed, so they keep their world
        // positions. Earlier turns therefore stay in the markers' positions while the sphere's
        // angles start again from zero.
        model_kam.transform.parent = null;
        model_kam_y.transform.parent = null;
        sfera_wrasc.transform.eulerAngles = new Vector3(0, 0, 0);
        
        // The markers are reattached so that the next animation turns them with the sphere.
        model_kam.transform.parent = sfera_wrasc.transform;
        model_kam_y.transform.parent = sfera_wrasc.transform;
        scr_com.idet_multik = true;
    
    }
    void zapolnit_tab_reshenij()
    {
        tab_reshenij[0] = new Vector4(100,10,1,10);
        tab_reshenij[1] = new Vector4(100,10,2,1);
        tab_reshenij[2] = new Vector4(100,1,1,1);
        tab_reshenij[3] = new Vector4(100,1,2,-10);
        tab_reshenij[4] = new Vector4(100,-10,1,-10);
        tab_reshenij[5] = new Vector4(100, -10, 2, -1);
        tab_reshenij[6] = new Vector4(100, -1, 1, -1);
        tab_reshenij[7] = new Vector4(100, -1, 2, 10);
        tab_reshenij[8] = new Vector4(10, 100, 1, 100);
        tab_reshenij[9] = new Vector4(10, 100, 2, -1);
        tab_reshenij[10] = new Vector4(10, 1, 1, 1);
        tab_reshenij[11] = new Vector4(10, 1, 2, 100);
        tab_reshenij[12] = new Vector4(10, -100, 1, -100);
        tab_reshenij[13] = new Vector4(10, -100, 2, 1);
        tab_reshenij[14] = new Vector4(10, -1, 1, -1);
        tab_reshenij[15] = new Vector4(10, -1, 2, -100);
        tab_reshenij[16] = new Vector4(1, 100, 1, 100);
        tab_reshenij[17] = new Vector4(1, 100, 2, 10);
        tab_reshenij[18] = new Vector4(1, 10, 1, 10);
        tab_reshenij[19] = new Vector4(1, 10, 2, -100);
        tab_reshenij[20] = new Vector4(1, -100, 1, -100);
        tab_reshenij[21] = new Vector4(1, -100, 2, -10);
        tab_reshenij[22] = new Vector4(1, -10, 1, -10);
        tab_reshenij[23] = new Vector4(1, -10, 2, 100);
        tab_reshenij[24] = new Vector4(-100, 10, 1, 10);
        tab_reshenij[25] = new Vector4(-100, 10, 2, -1);
        tab_reshenij[26] = new Vector4(-100, 1, 1, 1);
        tab_reshenij[27] = new Vector4(-100, 1, 2, 10);
        tab_reshenij[28] = new Vector4(-100, -10, 1, -10);
        tab_reshenij[29] = new Vector4(-100, -10, 2, 1);
        tab_reshenij[30] = new Vector4(-100, -1, 1, -1);
        tab_reshenij[31] = new Vector4(-100, -1, 2, -10);
        tab_reshenij[32] = new Vector4(-10, 100, 1, 100);
        tab_reshenij[33] = new Vector4(-10, 100, 2, 1);
        tab_reshenij[34] = new Vector4(-10, 1, 1, 1);
        tab_reshenij[35] = new Vector4(-10, 1, 2, -100);
        tab_reshenij[36] = new Vector4(-10, -100, 1, -100);
        tab_reshenij[37] = new Vector4(-10, -100, 2, -1);
        tab_reshenij[38] = new Vector4(-10, -1, 1, -1);
        tab_reshenij[39] = new Vector4(-10, -1, 2, 100);
        tab_reshenij[40] = new Vector4(-1, 100, 1, 100);
        tab_reshenij[41] = new Vector4(-1, 100, 2, -10);
        tab_reshenij[42] = new Vector4(-1, 10, 1, 10);
        tab_reshenij[43] = new Vector4(-1, 10, 2, 100);
        tab_reshenij[44] = new Vector4(-1, -100, 1, -100);
        tab_reshenij[45] = new Vector4(-1, -100, 2, 10);
        tab_reshenij[46] = new Vector4(-1, -10, 1, -10);
        tab_reshenij[47] = new Vector4(-1, -10, 2, -100);
    }
    /// <summary>
    /// The search key is built with z = ±1 or ±2. The lookup uses |z|, and a negative z flips the
    /// sign of the result. If no row matches, the delta is zero and the animation runs without
    /// turning anything.
    /// </summary>
    Vector3 daj_delta_ugla_multika()
    {
        maska_poiska = daj_masku_poiska();
        
        int kol_minusow = daj_kol_minusow(maska_poiska);
        
        Vector3 man_p =  ograni4enno_abs_wektor(maska_poiska);
        
        float rz_poiska = daj_rezultat_poiska(man_p);
        for(int i=0;i<kol_minusow;i++)
        {
            rz_poiska *= -1;
        
        }
        if (rz_poiska == 0)
        {
            return new Vector3(0,0, 0);
        }
        // 9 degrees per step, times the unit axis vector for the code. For example, -10 gives (0,
        // -9, 0).
        Vector3 ans = 9*daj_wektor_iz_maski(rz_poiska);
        return ans;

    }
    /// <summary>
    /// This is a linear scan that returns the fourth component of the first row whose first three
    /// components all equal the key. Exact float comparison works because every value is a small
    /// whole number. If nothing matches, the result is 0.
    /// </summary>
    float daj_rezultat_poiska(Vector3 m_p)
    {
        float rzultat=0;
        for (int i = 0; i < 48; i++)
        { int kol_sowp=0;
            for (int j = 0; j < 3; j++)
            {
                if (m_p[j] != tab_reshenij[i][j])
                {
                    // The first mismatching component ends the comparison for this row, so
                    // kol_sowp reaches 3 only on a full match.
                    break;
                }
                kol_sowp++;

        }
            if (kol_sowp == 3)
            {
                rzultat = tab_reshenij[i][3];
                break;
            }

        }
        return rzultat;
        
    }
    Vector3 daj_masku_poiska()
    {
        Vector3 ans=new Vector3(0,0,0);
        ans[0] = daj_masku_poiska0();
        ans[1] = daj_masku_poiska1();
        ans[2] = daj_masku_poiska2();
        
        return ans;
    
    
    }
    float daj_masku_poiska0()
    {
        //kamera za spinoj
        float mask0=daj_masku_wektora(model_kam.transform.position);
        return mask0;
    }
    float daj_masku_poiska1()
    { 
        //kamera sleva
        float ans=daj_masku_wektora(model_kam_y.transform.position);
        return ans;
    }
    /// <summary>
    /// Encodes the sign of each coordinate as one decimal digit: 100·sign(x) + 10·sign(y) +
    /// sign(z). For example, (0, 0, -5) gives -1, (5, 0, 0) gives 100, and (0, 3, 0) gives 10.
    /// </summary>
    float daj_masku_wektora(Vector3 v)
    {
        float ans = 0;
        float tchislo = 1;
        for (int i = 0; i < 3; i++)
        { int j = 2-i;
            ans += sign(v[j]) * tchislo;
            tchislo *= 10;
        }
        return ans;
    
    }
    /// <summary>
    /// Each check passes a screen quarter as x and y ranges. The checks run in order and the first
    /// match wins, so 2 covers every touch not matched earlier.
    /// </summary>
    float daj_masku_poiska2()
    {
        float maska_pr = 0;
        if (scr_igra.palec_w_treug(false, false, 0, Screen.width / 2
                                  , Screen.height / 2, Screen.height) || 
                                  scr_igra.palec_w_treug(true, true, 0, Screen.width / 2, 0, Screen.height / 2))
        {
           
            maska_pr = -1;//лево право

        }
        else if (scr_igra.palec_w_treug(false, true, Screen.width / 2, Screen.width, Screen.height / 2
                                       , Screen.height) || 
                                       scr_igra.palec_w_treug(true, false, Screen.width / 2, Screen.width, 0, Screen.height / 2))
        {
                      
            maska_pr = 1;//лево право
        }
        else if (scr_igra.palec_w_treug(true, false, 0, Screen.width / 2, Screen.height / 2, Screen.height) || 
                                       scr_igra.palec_w_treug(true, true, Screen.width / 2, Screen.width, Screen.height / 2, Screen.height))
        {
           
            maska_pr = -2;//ниже верх
        }
        else
        {
           
            maska_pr = 2;//ниже верх
        }
        return maska_pr;
    
    
    
    }
    /// <summary>
    /// Returns 1 when the region value is negative and 0 otherwise; this is the number of sign
    /// flips applied to the lookup result.
    /// </summary>
    int daj_kol_minusow(Vector3 v)
    {
        int minus = 0;
        if (v[2] < 0)
        {
            minus = 1;
        }
        return minus;
    
    
    }
    /// <summary>
    /// A magnitude of 100 selects the X axis and 10 selects Y. Anything else selects Z, and the
    /// vector takes the code's sign.
    /// </summary>
    Vector3 daj_wektor_iz_maski(float maska)
    {
        
        Vector3 vecmaska=new Vector3(0,0,0);
        float sgn = Mathf.Sign(maska);
        float absmaska = Mathf.Abs(maska);
        if (absmaska == 100)
        {
          
            vecmaska = new Vector3(1, 0, 0);
        }
        else if (absmaska == 10)
        { vecmaska = new Vector3(0, 1, 0);  }
        else
        { vecmaska = new Vector3(0, 0, 1);}
        
        return vecmaska*sgn;
    
    
    }
    /// <summary>
    /// Only z is made positive, because the table stores the region as 1 or 2 and its sign is
    /// applied separately after the lookup.
    /// </summary>
    Vector3 ograni4enno_abs_wektor(Vector3 v)
    {
        Vector3 v1 = v;
        v1[2] =Mathf.Abs( v[2]);
        
        return v1;
    }
}
