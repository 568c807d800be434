/*
 * A test of turning two sets of level objects in 90-degree steps with four buttons. Start parents
 * five coloured transforms under the first horizontal level and sets both indices to 0. The left
 * and right buttons turn the current horizontal level about Y and toggle the vertical index. The
 * up and down buttons turn the current vertical level about Z and toggle the horizontal index.
 * Labels show both indices and the current Euler angles.
 */
using UnityEngine;

public class test_wr_knopkami : MonoBehaviour {

	public GameObject[] goriz_urowni = new GameObject[4];
    public GameObject[] wertik_urowni = new GameObject[4];
    public GUISkin guiSkun;
    public Transform krasn;
    public Transform sinij;
    public Transform zheltyj;
    public Transform zelenyj;
    public Transform rozowyj;
    /// <summary>
    /// Both indices only ever hold 0 or 1, so only the first two elements of each array are used,
    /// and both must be assigned.
    /// </summary>
    int ukaz_goriz_urownja;
    int ukaz_wert_urownja;
	// Use this for initialization
	void Start () 
    {
        // Assigning a parent keeps each object's world position, and from then on the objects turn
        // with goriz_urowni[0].
        krasn.parent =    goriz_urowni[0].transform ;    
        sinij.parent =    goriz_urowni[0].transform ;    
        zheltyj.parent =  goriz_urowni[0].transform ;     
        zelenyj.parent =  goriz_urowni[0].transform ;     
        rozowyj.parent =  goriz_urowni[0].transform ;   
        ukaz_goriz_urownja=0;
        ukaz_wert_urownja=0;
	}
	
    void OnGUI()
    {
        float wd3 = 200;
        float wd4 = 550;
        float hth = 50;
        GUI.skin = guiSkun; 
        GUI.Label(new Rect(Screen.width - wd4, 0, wd4, hth), "ukaz_goriz_urownja = " + ukaz_goriz_urownja);
        GUI.Label(new Rect(Screen.width - wd4, hth * 1, wd4, hth), " ukaz_wert_urownja = " + ukaz_wert_urownja);
        GUI.Label(new Rect(Screen.width - wd4, hth * 2, wd4, hth), "ugly gor = " + goriz_urowni[ukaz_goriz_urownja].transform.eulerAngles);
        GUI.Label(new Rect(Screen.width - wd4, hth * 3, wd4, hth), "ugly wert = " + wertik_urowni[ukaz_wert_urownja].transform.eulerAngles);
        if (GUI.Button(new Rect(0, Screen.height / 2, 200, 50), "slewa"))
        {
            // eulerAngles returns a struct copy, so the value is read, changed and written back as
            // a whole.
            Vector3 eu=goriz_urowni[ukaz_goriz_urownja].transform.eulerAngles;
            eu.y += 90;
            goriz_urowni[ukaz_goriz_urownja].transform.eulerAngles=eu;
            // Counting up and wrapping past 1 back to 0 toggles the index: 0 becomes 1 and 1
            // becomes 0.
            ukaz_wert_urownja++;
            if (ukaz_wert_urownja > 1)
            {
                ukaz_wert_urownja = 0;
            }
        }
       
        if (GUI.Button(new Rect(Screen.width - wd3, Screen.height / 2, wd3, hth), "sprawa"))
        {
            Vector3 eu = goriz_urowni[ukaz_goriz_urownja].transform.eulerAngles;
            eu.y -= 90;
            goriz_urowni[ukaz_goriz_urownja].transform.eulerAngles = eu;
            ukaz_wert_urownja--;
            // Counting down from 0 gives -1, which wraps to 1, so this button also toggles between
            // 0 and 1.
            if (ukaz_wert_urownja < 0)
            {
                ukaz_wert_urownja = 1;
            }
        }
        if (GUI.Button(new Rect(wd3, 0,  wd3, hth), "wwerx"))
        {
            Vector3 eu = wertik_urowni[ukaz_wert_urownja].transform.eulerAngles;
            eu.z += 90;
            wertik_urowni[ukaz_wert_urownja].transform.eulerAngles = eu;
            ukaz_goriz_urownja++;
            if (ukaz_goriz_urownja > 1)
            {
                ukaz_goriz_urownja = 0;
            }
        }
        if (GUI.Button(new Rect(wd3, Screen.height - hth,  wd3, hth), "wniz"))
        {
            // The same read-modify-write pattern is used here, this time on the Z angle of the
            // current vertical level.
            Vector3 eu = wertik_urowni[ukaz_wert_urownja].transform.eulerAngles;
            eu.z -= 90;
            wertik_urowni[ukaz_wert_urownja].transform.eulerAngles = eu;
            ukaz_goriz_urownja--;
            if (ukaz_goriz_urownja < 0)
            {
                ukaz_goriz_urownja = 1;
            }
        }


    
    }
}
