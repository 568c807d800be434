/*
 * Runs the snake: it turns taps into turns, steps the head and body on a timer, detects eating,
 * self-collision and leaving the room, and works out the rotation for the turn animation.
 * Positions sit on a 10-unit grid and are compared per component to within 0.01. scr_client.Update
 * calls reakcija_na_click and o4er_dwizhenie_pitona only while no animation runs. An accepted tap
 * sets scr_com.idet_multik, after which Update calls scr_mult.multik instead. The body is kept in
 * scr_com.pozwonki, tail first.
 */
using UnityEngine;

public class scr_igra : MonoBehaviour {

	public static void reakcija_na_click(){


		zapis_sostojanija_myshki();

		// Only a new press counts: the flag is set on the Fire1 down frame and cleared here, so
		// holding the button does not repeat a turn.
		if(!scr_com.knopka_myshi_nazhata){return;}
		scr_com.knopka_myshi_nazhata=false;



		if(scr_com.stadija_igry=="help2"){

			// In help2 a tap on the back button is not steering; klick_w_rajone_nazad uses the
			// same centre and radius as that button.
			if(klick_w_rajone_nazad()){return;}

		}else{
			scr_com.knopka_myshi_nazhata=false;

		}
			
		
		// The screen is cut along both diagonals into four triangles, each built from two halves
		// tested by palec_w_treug: left, right, the third pair covering the top, and the bottom
		// when none match. A tap that would send the head back onto the segment behind it is
		// dropped.
		if(palec_w_treug(false, false, 0, Screen.width/2F, Screen.height/2F, Screen.height)
		   || palec_w_treug(true, true, 0, Screen.width/2F, 0, Screen.height/2F) ){

			if(gotowy_k_zadnemu_xodu("wlewo")==true){return;}
			
		}else if(palec_w_treug(false, true, Screen.width/2F, Screen.width, Screen.height/2F, Screen.height)
		   	|| palec_w_treug(true, false, Screen.width/2F, Screen.width, 0, Screen.height/2F) ){

			if(gotowy_k_zadnemu_xodu("wprawo")==true){return;}
		
		}else if(palec_w_treug(true, false, 0, Screen.width/2F, Screen.height/2F, Screen.height)
				||palec_w_treug(true, true, Screen.width/2F, Screen.width, Screen.height/2F, Screen.height) ){
			
			if(gotowy_k_zadnemu_xodu("wwerx")==true){return;}
			
		}else{
			
			if(gotowy_k_zadnemu_xodu("wniz")==true){return;}
			
		}
		


		// The rotation is derived from the same pointer position that chose the direction, before
		// anything is reset.
		scr_com.delta_ugla_multika=daj_delta_ugla_multika();
			
		scr_com.alfa_multika=0;
			
		scr_com.flag_zwuk_skrip=true;
			
		scr_start.razryw_swjazej();
			
		scr_com.sfera_wrasc.transform.eulerAngles=new Vector3(0,0,0);
			

		scr_start.wosstanowlenie_swjazej();
			
		// Shadows are hidden while the animation runs; setting idet_multik hands the following
		// frames to scr_mult.multik.
		scr_start.widimost_tenej(false);
			
		scr_com.idet_multik=true;

	}
	
	
	/// <summary>
	/// Returns true when turning in napr would put the head onto the last segment, the one right
	/// behind it; an empty body never blocks. The new position is one 10-unit step along an axis
	/// unit vector. Left and right use the sign vector of the cross product from scr_start, and up
	/// and down use the sign vector of model_kam_y's position.
	/// </summary>
	public static bool gotowy_k_zadnemu_xodu(string napr){
		
		int n=scr_com.pozwonki.Count;
		if(n==0){return false;}
		
		
		GameObject poslednij=(GameObject)scr_com.pozwonki[n-1];
		
		Vector3 v_poslednego=poslednij.transform.position;
		
		
		Vector3 v_golowy_old=scr_com.golowa_ro.transform.position;
		Vector3 v_golowy_new=v_golowy_old;
		
		Vector3 sllw=scr_start.daj_wektornoe_proizwedenie_lew(scr_com.model_kam.transform.position,  scr_com.model_kam_y.transform.position);

		// daj_ort keeps only components above 1 in size, so (0, 25.3, -0.4) becomes (0, 1, 0).
		Vector3 ort_pltwlew=daj_ort(sllw);
		Vector3 ort_model_kam_y=daj_ort(scr_com.model_kam_y.transform.position);
		
		if(napr=="wlewo"){
			v_golowy_new=v_golowy_new + 10*ort_pltwlew;
		}else if(napr=="wprawo"){
			v_golowy_new=v_golowy_new - 10*ort_pltwlew;
		}else if(napr=="wwerx"){
			v_golowy_new=v_golowy_new + 10*ort_model_kam_y;
		}else{
			v_golowy_new=v_golowy_new - 10*ort_model_kam_y;
		}
		
		
		
		if(wektora_priblizielno_rawny(v_golowy_new, v_poslednego)){return true;}
		
		
		return false;
	}
	
	
	
	public static bool klick_w_rajone_nazad(){
		
		float r=0.2F*Screen.height;   float r2=r/2;
		float y0=0.12F*Screen.height;
		
		float x0=Screen.width/2-3.5F*r2;
		
		return scr_krug.palec_w_kruge(x0, y0, r2);

	}
	
	
	/// <summary>
	/// Tests whether the pointer, in Input.mousePosition coordinates with y growing upwards, lies
	/// in a right triangle inside the rectangle xm..xb, ym..yb. The hypotenuse is a diagonal:
	/// rising from (xm,ym) to (xb,yb) when gipotenuza_wwerx, otherwise falling from (xm,yb) to
	/// (xb,ym). katety_wwerxu selects the part above it, otherwise the part below.
	/// </summary>
	public static bool palec_w_treug(bool katety_wwerxu, bool gipotenuza_wwerx, float xm, float xb, float ym, float yb){
		
		if(!palec_w_prjamoug(xm, xb, ym, yb)){return false;}
		
		
		float k=0;
		float b=0;
		
		if(gipotenuza_wwerx){
			k=(ym-yb)/(xm-xb);
			b=ym-k*xm;
		}else{
			// Example: xm 0, xb 400, ym 240, yb 480 give k = -0.6 and b = 480; the pointer (100,
			// 300) has yn 420 and counts as below the line.
			k=(ym-yb)/(xb-xm);
			b=ym-k*xb;
		}

		Vector2 m_p=Input.mousePosition;

		float yn=k*m_p.x + b;
		
		if(katety_wwerxu){
			if(m_p.y>=yn){
				return true;
			}else{
				return false;
			}
		}else{
			if(m_p.y<=yn){
				return true;
			}else{
				return false;
			}
		}

	}
	
	
	
	/// <summary>
	/// Edges are inclusive, so a point on a shared border can match two regions; the caller's
	/// if-else order then decides.
	/// </summary>
	public static bool palec_w_prjamoug(float xm, float xb, float ym, float yb){
		
		
		Vector2 m_p=Input.mousePosition;
		
		if(m_p.x<xm){return false;}
		if(m_p.x>xb){return false;}
		if(m_p.y<ym){return false;}
		if(m_p.y>yb){return false;}
		
		return true;
	}
	
	
	public static void o4er_dwizhenie_pitona(){

		// A move happens only when the countdown runs out; it restarts at 0.2 s, giving five steps
		// a second, and at 2 s after a rabbit is eaten.
		scr_com.timer_update-=Time.deltaTime;
		if(scr_com.timer_update>0) {return;}

		scr_com.timer_update=0.2F;
		
		

		// The head takes the camera model's rotation on every step, also in help2, where it then
		// stays in place.
		scr_com.golowa_ro.transform.eulerAngles=scr_com.model_kam.transform.eulerAngles;
		
		
		if(scr_com.stadija_igry=="help2"){return;}
		
		
		Vector3 v_golowy_old=scr_com.golowa_ro.transform.position;
		
		
		// Leaving the room ends the game: the stage becomes esce, the score goes to the
		// leaderboard and ads are shown.
		if(golowa_w_komnate()==false){      // выход за пределы
			
			scr_com.stadija_igry="esce";
			scr_google.zanesti_o4ki_w_google();

			scr_google.pokazat_obe_reklamy();
			
		}else{
			
			// Collisions are tested against the next head position, before the head moves.
			Vector3 shag=daj_shag_golowy();

			
			Vector3 v_golowy_new=v_golowy_old + shag;
			
			
			
			// Touching segment 0, the tail end, sets idet_multik with alfa_multika reset instead
			// of ending the game; any other segment ends it.
			if(golowa_kosnulas_pozwonka(v_golowy_new)){
				
				if(scr_com.Nr_pozwonka_kasanija==0){

					scr_com.idet_multik=true;
					
					scr_com.alfa_multika=0;


					scr_start.widimost_tenej(false);

					
				}else{
					
					scr_com.stadija_igry="esce";
					scr_google.zanesti_o4ki_w_google();

					scr_google.pokazat_obe_reklamy();
				}
				
			}else{
				
				
				// Eating uses a distance below 9 from the next head position, just under one step,
				// rather than exact equality.
				if(rasstojanie_mezhdu(v_golowy_new, scr_com.krolik_ro.transform.position)<9)
					
				{    //   Wenn Krolik mit Kopf kasiert, wird Schlange länger
					
					
					scr_com.flag_zwuk_4awk=true;
					
					scr_com.timer_update=2.0F;
					
					dobawit_pozwonok();
					
				}else{
					
					
					// Ordinary move: each segment takes its successor's place and the last takes
					// the head's old place; for body [A,B,C], A goes to B's spot, B to C's, and C
					// to the old head position.
					scr_com.golowa_ro.transform.position=v_golowy_new;
					

					int n=scr_com.pozwonki.Count;
					
					if(n>1){
						
						for(int i=1; i<n; i++){
							GameObject pr=(GameObject)scr_com.pozwonki[i-1];
							GameObject sl=(GameObject)scr_com.pozwonki[i];
							
							pr.transform.position=sl.transform.position;
						}
						
					}
					
					if(n>0){
						
						GameObject psl=(GameObject)scr_com.pozwonki[n-1];
						psl.transform.position=v_golowy_old;
						
					}

					scr_start.postawit_teni();
					
				}
				
			}
		}
		
	}
	
	
	public static float rasstojanie_mezhdu(Vector3 v1, Vector3 v2){
		
		
		Vector3 raznost=v1-v2;
		
		return Mathf.Sqrt(raznost.x*raznost.x + raznost.y*raznost.y + raznost.z*raznost.z);
		
	}
	
	
	/// <summary>
	/// Scans from the tail; on a hit Nr_pozwonka_kasanija keeps that index, and with no hit it ends
	/// at the last index.
	/// </summary>
	public static bool golowa_kosnulas_pozwonka(Vector3 poz_golowy_new){
		
		int n=scr_com.pozwonki.Count;
		if(n==0){return false;}
		
		
		for (int i=0; i<n; i++){
			
			scr_com.Nr_pozwonka_kasanija=i;
			
			GameObject pz=(GameObject)scr_com.pozwonki[i];
			
			if(wektora_priblizielno_rawny(poz_golowy_new, pz.transform.position)){
				return true;
			}
			
		}
		
		return false;
	}

	
	/// <summary>
	/// Eating: the head jumps to the rabbit's cell, and a new segment appears at the head's old
	/// place as the last entry. The rabbit is parked at (-300,-300,-300) before
	/// scr_start.postawit_krolika is called. o4ki rises to the new segment count if that is larger,
	/// so 4 segments before eating gives 5.
	/// </summary>
	public static void dobawit_pozwonok(){
		
		int n=scr_com.pozwonki.Count;

		if(n+1 > scr_com.o4ki){
			scr_com.o4ki=n+1;
		}


		Vector3 poz_krolika_new=scr_com.krolik_ro.transform.position;
		

		Vector3 poz_golowy_old=scr_com.golowa_ro.transform.position;
		
		scr_com.krolik_ro.transform.position=new Vector3(-300,-300,-300);
		scr_com.golowa_ro.transform.position=poz_krolika_new;
		
		GameObject pozwonok=(GameObject)Instantiate(scr_com.pozwonok, poz_golowy_old, Quaternion.identity);
		
		scr_com.pozwonki.Add(pozwonok);
		
		dobawit_ten_pozwonka();
		
		scr_start.postawit_krolika();

		scr_start.postawit_teni();
	}

	/// <summary>
	/// A shadow object is added alongside each new segment, at the origin until
	/// scr_start.postawit_teni places the shadows.
	/// </summary>
	public static void dobawit_ten_pozwonka(){
		GameObject ten=(GameObject)Instantiate(scr_com.ten_pozwonka, new Vector3(0,0,0), Quaternion.identity);
		
		scr_com.teni_pozwonkow.Add(ten);
	}
	
	
	public static void zapis_sostojanija_myshki(){
		
		if(Input.GetButtonDown("Fire1")){ //   нажато
			
			scr_com.knopka_myshi_nazhata=true;
			
		}
		
		if(Input.GetButtonUp("Fire1")){  //  отпущено
			
			scr_com.knopka_myshi_nazhata=false;
			
			
		}
		
	}
	
	
	public static bool wektora_priblizielno_rawny(Vector3 v1, Vector3 v2){
		
		if(!priblizielno_rawny(v1.x, v2.x)){return false;}
		if(!priblizielno_rawny(v1.y, v2.y)){return false;}
		if(!priblizielno_rawny(v1.z, v2.z)){return false;}
		
		return true;
	}
	
	
	public static bool priblizielno_rawny(float f1, float f2){
		
		// The 0.01 tolerance absorbs float drift in positions built from repeated 10-unit steps.
		return Mathf.Abs(f1-f2)<0.01;
		
	}
	
	
	
	/// <summary>
	/// Builds the turn rotation from a mask: x is the digit mask of model_kam's position, y that of
	/// model_kam_y's, and z the tap region (-1 left, 1 right, -2 up, 2 down). z is made positive
	/// for the table lookup, and a negative z flips the found value. Example: found -10 with z = -1
	/// gives 10, hence the delta (0, 9, 0). No matching row gives zero rotation.
	/// </summary>
	public static Vector3 daj_delta_ugla_multika(){
		
		Vector3 masw=daj_masku_poiska();
		
		int chlv=daj_kol_minusow(masw);
		
		Vector3 masw_abs=ograni4enno_abs_wektor(masw);
		
		float rez=daj_rezultat_poiska(masw_abs);
		
		int i=0;
		for(i=0; i<chlv; i++){rez*=-1; }

		if(rez==0){return new Vector3(0,0,0);}

		Vector3 delta_uga=9*daj_wektor_iz_maski(rez);
		
		return delta_uga;
		
	}
	
	
	public static Vector3 daj_masku_poiska(){
		
		Vector3 ma=new Vector3(0,0,0);
		
		ma[0]=daj_masku_poiska0();
		
		ma[1]=daj_masku_poiska1();
		
		ma[2]=daj_masku_poiska2();
		
		return ma;
	}
	
	public static float daj_masku_poiska0(){
		
		return daj_masku_wektora(scr_com.model_kam.transform.position);
		
	}
	
	public static float daj_masku_poiska1(){
		
		return daj_masku_wektora(scr_com.model_kam_y.transform.position);
		
	}
	
	
	/// <summary>
	/// Packs the signs of z, y and x into the ones, tens and hundreds digits, with sign treating
	/// -1..1 as 0; (0, -20, 30) gives 1 - 10 = -9.
	/// </summary>
	public static float daj_masku_wektora(Vector3 v){
		
		
		float rez=0;      float stolbik=1;
		
		int i=0; int i2=0;
		for(i=0; i<3; i++){
			i2=2-i;
			
			rez+=sign(v[i2]) * stolbik;
			stolbik*=10;
		}
		
		return rez;
	}
	
	
	public static float sign(float tchislo){

		if(tchislo>1)  {return 1;}
		if(tchislo<-1) {return -1;}
		
		return 0;

	}
	
	
	
	public static float daj_masku_poiska2(){
		
		
		
		float v=0;
		


		if(palec_w_treug(false, false, 0, Screen.width/2F, Screen.height/2F, Screen.height)
		   || palec_w_treug(true, true, 0, Screen.width/2F, 0, Screen.height/2F) ){
			
			
			v=-1;
			
		}else if(palec_w_treug(false, true, Screen.width/2F, Screen.width, Screen.height/2F, Screen.height)
		   || palec_w_treug(true, false, Screen.width/2F, Screen.width, 0, Screen.height/2F) ){
			
			
			v=1;
			
		}else if(palec_w_treug(true, false, 0, Screen.width/2F, Screen.height/2F, Screen.height)
		         || palec_w_treug(true, true, Screen.width/2F, Screen.width, Screen.height/2F, Screen.height) ){
			
			
			v=-2;
			
		}else{
			
			
			v=2;
			
		}

		
		return v;
	}
	
	public static int daj_kol_minusow(Vector3 v){
		int r=0;
		
		if(v[2]<0){r=1;}
		
		return r;
	}
	
	
	public static Vector3 ograni4enno_abs_wektor(Vector3 v){
		
		Vector3 v1=v;
		v1[2]=Mathf.Abs(v[2]);
		
		return v1;
	}
	
	
	/// <summary>
	/// Returns w of the first row whose x, y and z equal m_p exactly, or 0 if none match; exact
	/// comparison holds because masks are sums of whole numbers.
	/// </summary>
	public static float daj_rezultat_poiska(Vector3 m_p){
		
		
		float rezult=0;
		
		int l=scr_com.tab_reshenij.Length;

		int i=0; int j=0;int m=0;
		for(i=0; i<l; i++){
			
			
			m=0;
			
			for(j=0; j<3; j++){

				if(m_p[j]!= scr_com.tab_reshenij[i][j]){
					break;
				}else{
					m++;
				}
			}
			
			if(m==3){
				rezult= scr_com.tab_reshenij[i][3];
				break;
			}
			
		}
		
		
		return rezult;
	}
	
	/// <summary>
	/// Only 100 and 10 are tested, so any other magnitude maps to the z axis; -100 gives (-1, 0,
	/// 0).
	/// </summary>
	public static Vector3 daj_wektor_iz_maski(float maska){
		Vector3 w=new Vector3(0,0,0);
		
		float znak=Mathf.Sign(maska);
		float maska_abs=Mathf.Abs(maska);
		
		if(maska_abs==100){
			w=new Vector3(1,0,0);
		}else if(maska_abs==10){
			w=new Vector3(0,1,0);
		}else{
			w=new Vector3(0,0,1);
		}
		
		
		return w*znak;
	}
	
	
	
	/// <summary>
	/// The room is the cube from -89 to 89 on each axis, edges included.
	/// </summary>
	public static bool golowa_w_komnate(){
		
		Vector3 golowa_posit=scr_com.golowa_ro.transform.position;
		
		if(golowa_posit.x<-89){return false;}
		if(golowa_posit.x>89){return false;}
		
		if(golowa_posit.y<-89){return false;}
		if(golowa_posit.y>89){return false;}
		
		if(golowa_posit.z<-89){return false;}
		if(golowa_posit.z>89){return false;}
		
		return true;
	}
	
	
	
	/// <summary>
	/// The step points against the camera model's position: each component not near zero becomes
	/// -10 times its sign, so (0, 0, 35) gives (0, 0, -10), and near-zero components are kept as
	/// they are.
	/// </summary>
	public static Vector3 daj_shag_golowy(){
		
		Vector3 shag=scr_com.model_kam.transform.position;
		int i=0;
		
		for(i=0; i<3; i++)
		{
			if(! priblizielno_rawny(shag[i], 0F)){
				shag[i]=nash_sign(shag[i])*-10;
			}
		}
		
		return shag;
	}
	
	
	public static float nash_sign(float tchislo){
		
		float wozw=0;
		
		if(tchislo>0){wozw=1;}
		if(tchislo<0){wozw=-1;}
		
		return wozw;
	}
	
	public static Vector3 daj_ort(Vector3 v){
		
		Vector3 ort=new Vector3(0,0,0);
		int i=0;
		
		for(i=0; i<3; i++){
			ort[i]=sign(v[i]);
		}
		
		return ort;
		
	}
	
}
