/*
 * Holds the state that every static game class shares, in static fields: the scene references that
 * scr_client fills at start, the stage string, the snake's segments and shadows, the turn
 * animation values, the score, the ads and one-frame flags. Game logic sets the sound flags, and
 * scr_client clears them after playing. The two static methods create the background music object
 * once and destroy it.
 */
using UnityEngine;
using System.Collections;

public class scr_com : MonoBehaviour {
	
	public static GameObject[] stenki=new GameObject[6];
	public static GameObject[] isto4niki=new GameObject[4];
	public static Texture[] risunki=new Texture[13];

	/// <summary>
	/// Set on the frame Fire1 goes down, and cleared when it goes up or when a tap has been
	/// handled.
	/// </summary>
	public static bool knopka_myshi_nazhata=false;

	public static float timer_update=0.05F;  //  таймер для смены клетки, в которую переезжает питон


	public static GameObject model_kam;

	public static GameObject sfera_wrasc;
	public static GameObject model_kam_y;

	public static GameObject fon_muzyka;
	public static GameObject fon_muzyka_ro=null;


	public static GameObject golowa_ro;
	public static GameObject krolik_ro;
	public static GameObject pozwonok;

	/// <summary>
	/// Lookup of turn results: x and y are direction masks, z the tap region, w the signed result.
	/// scr_start.zapolnit_tab_reshenij fills it.
	/// </summary>
	public static Vector4[] tab_reshenij=new Vector4[48];

	public static string stadija_igry=string.Empty;

	/// <summary>
	/// Index 0 is the tail end and the last entry sits next to the head, because each move shifts
	/// every segment into its successor's place.
	/// </summary>
	public static ArrayList pozwonki=new ArrayList();  // содержит все позвонки

	public static GameObject ten_golowy_ro;
	public static GameObject ten_golowy;

	public static ArrayList teni_pozwonkow=new ArrayList();

	public static GameObject ten_pozwonka;
	public static GameObject ten_krolika;
	public static GameObject ten_krolika_ro;

	public static bool idet_multik=false;


	public static Vector3 delta_ugla_multika;    //  чтобы передать его между кадрами

	public static float alfa_multika=0;

	public static bool w_multike_goriz_urowen=false;


	public static int o4ki=0;
	public static string username=string.Empty;
	public static string leaderboard="YOUR_LEADERBOARD_ID";



	public static GoogleMobileAds.Api.BannerView bannerView;
	public static GoogleMobileAds.Api.InterstitialAd interstitial;



	public static int Nr_jazyka=0;  //   0;  english

	
	public static bool flag_zwuk_skrip=false;


	public static bool flag_zwuk_4awk=false;


	/// <summary>
	/// Counts game overs; when it reaches max_ch_inter_reklamy (2) it resets and an interstitial is
	/// tried, so one comes every second game over.
	/// </summary>
	public static int ch_inter_reklamy=0;
	public static int max_ch_inter_reklamy=2;


	/// <summary>
	/// Index of the segment last checked by scr_igra.golowa_kosnulas_pozwonka; after a hit it holds
	/// the touched segment, and 0 means the tail.
	/// </summary>
	public static int Nr_pozwonka_kasanija=0;


	public static void wklju4it_fonowuju_muzyku(){
		
		// Only one music object exists however often this is called.
		if(fon_muzyka_ro==null){
			
			fon_muzyka_ro=(GameObject)Instantiate(fon_muzyka, new Vector3(0,0,15), Quaternion.identity);
			
		}
	}
	
	
	
	public static void wyklju4it_fonowuju_muzyku(){
		
		if(fon_muzyka_ro!=null){
			// The reference is not cleared, but Unity's == reports a destroyed object as null, so
			// wklju4it_fonowuju_muzyku can create a new one afterwards.
			Destroy(fon_muzyka_ro);
		}
	}


}
