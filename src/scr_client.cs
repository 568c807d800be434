/*
 * Drives the game from one scene object, reading the shared stage string scr_com.stadija_igry
 * ("na4alo", "rabota", "help1", "help2" or "esce") on every pass. At start it copies its inspector
 * references into the static fields of scr_com. Each frame, Update handles Escape and plays queued
 * sounds. In the two playable stages it then runs either the turn animation or input and movement.
 * OnGUI draws the screen that belongs to the current stage.
 */
using UnityEngine;

public class scr_client : MonoBehaviour {

	public GameObject stenka0;
	public GameObject stenka1;
	public GameObject stenka2;
	public GameObject stenka3;
	public GameObject stenka4;
	public GameObject stenka5;

	public GameObject golowa;
	public GameObject krolik;
	public GameObject pozwonok;

	public GameObject ten_golowy;
	public GameObject ten_pozwonka;
	public GameObject ten_krolika;
	
	public GameObject sfera_wrasc;

	public GameObject model_kam_y;
	
	public GameObject[] isto4niki=new GameObject[4];
	
	public GUISkin guiSkun;
	public GUISkin guiSkun_proz;
	
	public Texture[] risunki=new Texture[13];
	
	public GameObject kamera;
	
	
	public GameObject fon_muzyka;


	public AudioClip zwuk_skrip;
	public AudioClip zwuk_4awk;

	GameObject krol;


	// Use this for initialization
	void Start () {
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// perepis fills the shared references in scr_com, so it has to run before
		// scr_start.start_na4 or any per-frame code reads them.
		perepis();
		krol = GameObject.Find("krolik_anima");
		scr_start.start_na4();
		
	}
	

	void Update () {
	
		rabota_s_escape();
		krol.animation.Play("rukaAction");
		zwu4anie();

		// Game logic waits until a user name is present; it starts empty and is set by Google
		// sign-in, to "guest" when that fails.
		if(scr_com.username==string.Empty){  //  ожидание логина в google
			return;
		}


		if(scr_com.stadija_igry=="rabota"){
			
			// While idet_multik is set, taps and stepping are not processed, so a turn animation
			// finishes before the snake moves again.
			if(scr_com.idet_multik){
				scr_mult.multik();

			}else{

				scr_igra.reakcija_na_click();
				scr_igra.o4er_dwizhenie_pitona();
				
			}
			
		}else if(scr_com.stadija_igry=="help2"){
			
			if(scr_com.idet_multik){
				scr_mult.multik();
			}else{
				scr_igra.reakcija_na_click();
				scr_igra.o4er_dwizhenie_pitona();
			}
			
			
		}
		
	}
	
	
	
	void OnGUI(){
		
		
		GUI.skin=guiSkun_proz;
		
		if(scr_com.stadija_igry=="na4alo"){

			scr_gui.gui_na4alo();
			
		}else if(scr_com.stadija_igry=="rabota"){
			
			scr_gui.gui_rabota();
			
		}else if(scr_com.stadija_igry=="help1"){
			
			scr_help.gui_help1();
			
		}else if(scr_com.stadija_igry=="help2"){
			
			scr_help.gui_help2();
			
		}else  {    
			
			scr_gui.gui_esce();
			
		}
		
		
		
	}
	
	
	
	void rabota_s_escape(){
		
		// GetKeyDown is true only on the frame the key goes down, so one press walks back one
		// stage.
		if(Input.GetKeyDown(KeyCode.Escape) ){
			// Escape maps help2 to help1, help1 and esce to the start screen, and does nothing in
			// rabota; in any other stage the player is signed out of Play Games and the app quits.
			if(scr_com.stadija_igry=="help2"){
				scr_com.knopka_myshi_nazhata=false;
				scr_com.stadija_igry="help1";
			}else if(scr_com.stadija_igry=="help1"){
				scr_start.o4er_start();
				scr_com.stadija_igry="na4alo";
			}else if(scr_com.stadija_igry=="esce"){
				
				// The banner shown at game over is hidden before returning to the start screen.
				scr_com.bannerView.Hide();
				scr_start.o4er_start();
				scr_com.stadija_igry="na4alo";
				
			}else if(scr_com.stadija_igry=="rabota"){
				
			}else{
				((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
				
				
				Application.Quit();
			}
			
		}
		
	}

	void zwu4anie(){

		// At most one sound plays per frame: if both flags are set, zwuk_4awk keeps its flag and
		// plays on the next frame.
		if(scr_com.flag_zwuk_skrip){
			scr_com.flag_zwuk_skrip=false;
			audio.PlayOneShot(zwuk_skrip);
		
		}else if(scr_com.flag_zwuk_4awk){
			scr_com.flag_zwuk_4awk=false;
			audio.PlayOneShot(zwuk_4awk);
			
		}
	}



	/// <summary>
	/// The loop bounds 13 and 4 match the array sizes declared here and in scr_com, so shorter
	/// inspector arrays would throw.
	/// </summary>
	void perepis(){
		
		scr_com.stenki[0]=stenka0;
		scr_com.stenki[1]=stenka1;
		scr_com.stenki[2]=stenka2;
		scr_com.stenki[3]=stenka3;
		scr_com.stenki[4]=stenka4;
		scr_com.stenki[5]=stenka5;
		
		scr_com.golowa_ro=golowa;
		scr_com.krolik_ro=krolik;
		scr_com.pozwonok=pozwonok;
		
		scr_com.model_kam=kamera;
		
		int i=0;
		for(i=0; i<13; i++){
			scr_com.risunki[i]=risunki[i];
		}

		scr_com.fon_muzyka=fon_muzyka;

		scr_com.ten_golowy=ten_golowy;
		scr_com.ten_pozwonka=ten_pozwonka;
		scr_com.ten_krolika=ten_krolika;

		scr_com.sfera_wrasc=sfera_wrasc;

		scr_com.model_kam_y=model_kam_y;

		for(i=0; i<4; i++){
			scr_com.isto4niki[i]=isto4niki[i];
		}
		
	}
	
}
