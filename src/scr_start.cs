/*
 * Resets the scene to a starting layout. start_na4 adds one-time work (language index, creating
 * the two shadow objects, filling tab_reshenij, hiding the banner, music) to steps it shares with
 * o4er_start1. Those shared steps clear o4ki and idet_multik, give the camera models, shadows and
 * four sources fixed world poses with sfera_wrasc unrotated, hide the wall nearest the camera
 * model, and put the head at the origin and the rabbit on a random grid point off it. Shadows are
 * cast by pushing each object along a cross-product direction until one coordinate reaches ±99.
 */
using UnityEngine;

public class scr_start : MonoBehaviour 
{
	public static void start_na4()
	{
		ustanowit_jazyk();
		// This has to run before the setup call below, which moves and reparents ten_krolika_ro
		// and ten_golowy_ro. Each call instantiates a fresh pair and repoints both fields.
		rody_tenej();
		
		scr_google.wojti_w_google(); 
		scr_com.bannerView.Hide();
		scr_com.o4ki = 0;
		
		scr_com.idet_multik = false;
		
		na4_ustanowki_objektow_i_swjazej();
		
		zapolnit_tab_reshenij();
		// This comes after the setup call so the nearest wall is measured from the camera model's
		// reset position (140,0,0).
		scr_mult.sdelat_newidimoj_blishajuscuju_stenku();
		scr_com.wklju4it_fonowuju_muzyku(); 
		
		scr_com.golowa_ro.transform.position = new Vector3(0,0,0); 
		// The rabbit is placed away from the head, so this reads the head position after the
		// reset above.
		postawit_krolika();
		
		widimost_tenej(true);
		postawit_teni();
		scr_com.stadija_igry = "na4alo";
	}
	
	/// <summary>
	/// Switches the renderers of every head, rabbit and segment shadow part. multik calls it with
	/// true once its animation finishes, unless the stage is help2.
	/// </summary>
	public static void widimost_tenej(bool da_net)
	{
		widimost_teni_golowy(da_net);
		widimost_teni_krolika(da_net);
		widimost_tenej_pozwonkow(da_net);
	}
	
	public static void widimost_teni_krolika(bool da_net)
	{
		Transform noga = scr_com.ten_krolika_ro.transform.FindChild("noga_teni");
		Transform pidzhak_niz = scr_com.ten_krolika_ro.transform.FindChild("nizh_pidzhak_teni");
		Transform pidzhak_werx = scr_com.ten_krolika_ro.transform.FindChild("werx_pidzhak_teni"); 
		Transform ten_golowy = scr_com.ten_krolika_ro.transform.FindChild("golowa_teni"); 
		Transform ten_uxo = scr_com.ten_krolika_ro.transform.FindChild("uxo_teni");
		
		noga.renderer.enabled = da_net;
		pidzhak_niz.renderer.enabled = da_net;
		pidzhak_werx.renderer.enabled = da_net;
		ten_golowy.renderer.enabled = da_net;
		ten_uxo.renderer.enabled = da_net;
	}
	
	public static void widimost_teni_golowy(bool da_net)
	{
		Transform cy = scr_com.ten_golowy_ro.transform.FindChild("Cylinder");
		Transform cube = scr_com.ten_golowy_ro.transform.FindChild("Cube");
		
		cy.renderer.enabled = da_net;
		cube.renderer.enabled = da_net;
	}
	
	
	public static void widimost_tenej_pozwonkow(bool da_net)
	{
		// The loop runs over the count of pozwonki but reads teni_pozwonkow. Entry i of each list
		// is a pair, so the shadow list must be at least as long.
		int N = scr_com.pozwonki.Count;
		if(N==0)  return;		
	
		for (int i=0; i<N; ++i)
		{
			GameObject poz = (GameObject)scr_com.teni_pozwonkow[i];
		
			Transform cube1 = poz.transform.FindChild("Cube1");
			Transform cube2 = poz.transform.FindChild("Cube2");
			Transform cy = poz.transform.FindChild("Cylinder"); 
			
			cube1.renderer.enabled = da_net;
			cube2.renderer.enabled = da_net;
			cy.renderer.enabled = da_net;
		}
	}
	
	public static void postawit_teni()
	{
		// The direction is v2 × v1 of the two camera-model positions; with the reset poses
		// (140,0,0) and (0,20,0) it comes out as (0,0,-2800).
		Vector3 proizw = daj_wektornoe_proizwedenie_lew(scr_com.model_kam.transform.position, scr_com.model_kam_y.transform.position);
		
		postawit_ten_golowy(proizw);
		postawit_ten_krolika(proizw);
		postawit_teni_pozwonkow(proizw);
	}
	
	public static void postawit_ten_krolika(Vector3 proizw)
	{
		Vector3 poz = scr_com.krolik_ro.transform.position;
	    float mu = daj_mu(poz, proizw);
	 	scr_com.ten_krolika_ro.transform.position = poz + mu*proizw;
	}
	
	public static void postawit_teni_pozwonkow(Vector3 proizw)
	{
		int N = scr_com.pozwonki.Count;
		
		if(N==0)
			return;
		
	   // Segment shadows take the rabbit shadow's rotation, not their own segment's.
	   Vector3 ugla = scr_com.ten_krolika_ro.transform.eulerAngles;		
		
		for (int i=0; i<N; ++i)
		{
			GameObject poz = (GameObject)scr_com.pozwonki[i];
	
			Vector3 poza = poz.transform.position;
			
			GameObject ten = (GameObject)scr_com.teni_pozwonkow[i];
			
			float mu = daj_mu(poza, proizw);
	 		Vector3 poza_tenji = poza + mu*proizw;
	 		
	 		ten.transform.position = poza_tenji;
	 		ten.transform.eulerAngles = ugla;
		}
	}
	
	public static void postawit_ten_golowy(Vector3 proizw)
	{
		Vector3 poz = scr_com.golowa_ro.transform.position;
		
		// The head shadow is also turned to match the rabbit shadow.
		scr_com.ten_golowy_ro.transform.eulerAngles = scr_com.ten_krolika_ro.transform.eulerAngles;
		
	    float mu = daj_mu(poz, proizw);
	 
	 	scr_com.ten_golowy_ro.transform.position = poz + mu*proizw;
	}
	
	public static void rody_tenej()
	{
		// Both prefabs are cloned at the origin with no rotation; the setup and placement calls
		// give them their real poses later.
		scr_com.ten_golowy_ro = (GameObject)Instantiate(scr_com.ten_golowy, new Vector3(0, 0, 0), Quaternion.identity);		
		scr_com.ten_krolika_ro = (GameObject)Instantiate(scr_com.ten_krolika, new Vector3(0, 0, 0), Quaternion.identity); 
	}
	
	public static void ustanowit_jazyk()
	{
		// The enum member name, e.g. "German". Anything other than German or Russian maps to 0.
		string strok = Application.systemLanguage.ToString(); 
		
		if(strok == "German")		
			scr_com.Nr_jazyka = 1; 
		else if(strok == "Russian")
			scr_com.Nr_jazyka = 2; 
		else    
			scr_com.Nr_jazyka = 0; 
		
	}
	
	public static void na4_ustanowki_objektow_i_swjazej()
	{
		razryw_swjazej();
		
		// Everything is detached first so that zeroing the sphere's rotation below does not drag
		// the children along; the positions and eulerAngles set here are world values.
		scr_com.model_kam.transform.position = new Vector3(140, 0, 0);
		scr_com.model_kam.transform.eulerAngles = new Vector3(0,270,0);
		scr_com.ten_krolika_ro.transform.position = new Vector3(0, 0, -100);
		scr_com.ten_krolika_ro.transform.eulerAngles = new Vector3(0,0,0); 
		scr_com.model_kam_y.transform.position =  new Vector3(0,20,0);
		scr_com.model_kam_y.transform.eulerAngles = new Vector3(0,0,0);
		scr_com.sfera_wrasc.transform.eulerAngles = new Vector3(0,0,0);
		
		ustanowka_isto4nikow();
		
		// Setting parent keeps each world pose, so from here on, turning sfera_wrasc (as multik
		// does) carries these objects around with it.
		wosstanowlenie_swjazej();
	}
	
	public static void o4er_start()
	{
		o4er_start1();
		scr_com.stadija_igry = "rabota";
	}
	
	public static void o4er_start1()
	{
		scr_com.o4ki = 0;
		
		scr_com.idet_multik = false;
		
		na4_ustanowki_objektow_i_swjazej();
		
		scr_mult.sdelat_newidimoj_blishajuscuju_stenku();
		
		// This runs after the setup call, which has already detached and reattached the segment
		// shadows. Once the lists are emptied, widimost_tenej below has no segments to switch.
		uni4tozhit_pozwonki();
		
		widimost_tenej(true);
		 
		scr_com.golowa_ro.transform.position = new Vector3(0,0,0);
		postawit_krolika();
	}
	
	public static void uni4tozhit_pozwonki()
	{
		int N = scr_com.pozwonki.Count;
		if(N==0) return;
		
		for (int i=0; i<N; ++i)
		{
	        GameObject poz = (GameObject)scr_com.pozwonki[i];
			// Object.Destroy removes the objects later in the frame, but both lists lose their
			// entries right away through the Clear calls below.
			Object.Destroy(poz);

	        GameObject poz1 = (GameObject)scr_com.teni_pozwonkow[i];
			Object.Destroy(poz1);
		}
		
		scr_com.pozwonki.Clear();
		scr_com.teni_pozwonkow.Clear();
	}
	
	public static void postawit_krolika()
	{
		scr_com.krolik_ro.transform.eulerAngles = new Vector3(0,0,0);
		
		Vector3 poza_krolika = new Vector3(0,0,0);
		
		// Random.Range(-7,7) is truncated toward zero and then scaled. For example, -3.7 becomes
		// -3 and then -30, so each coordinate is a multiple of 10 and any draw between -1 and 1
		// gives 0.
		while(true)
		{
			float temp = Random.Range(-7.0f, 7.0f);
			int Xx = 10*(int)temp;
			temp = Random.Range(-7.0f, 7.0f);
			int Yy = 10*(int)temp;
			temp = Random.Range(-7.0f, 7.0f);
			int Zz = 10*(int)temp;
			
			poza_krolika = new Vector3(Xx,Yy,Zz);
			
			// Only an exact match with the head is rejected. Both callers put the head at the
			// origin first, so a redraw happens only when all three coordinates come out as 0.
			if(scr_com.golowa_ro.transform.position != poza_krolika)
			break;
		}
		
		scr_com.krolik_ro.transform.position = poza_krolika;
		scr_com.krolik_ro.transform.eulerAngles = scr_com.model_kam.transform.eulerAngles;
	}
	
	/// <summary>
	/// Fills indices 0 to 47, so tab_reshenij must hold at least 48 entries. x steps through 100,
	/// 10, 1, -100, -10, -1 in blocks of eight. Within a block, y runs through +a, +b, -a, -b, each
	/// twice, where a and b are the two magnitudes x lacks (larger first), and z alternates 1 and
	/// 2.
	/// </summary>
	public static void zapolnit_tab_reshenij()
	{
		scr_com.tab_reshenij[ 0] = new Vector4(100,10,1, 10);
		scr_com.tab_reshenij[ 1] = new Vector4(100,10, 2,  1);
		scr_com.tab_reshenij[ 2] = new Vector4(100, 1, 1,   1);
		scr_com.tab_reshenij[ 3] = new Vector4(100, 1, 2, -10);
	    scr_com.tab_reshenij[ 4] = new Vector4(100,-10, 1,-10);
		scr_com.tab_reshenij[ 5] = new Vector4(100,-10, 2, -1);
		scr_com.tab_reshenij[ 6] = new Vector4(100, -1, 1,-1);
		scr_com.tab_reshenij[ 7] = new Vector4(100, -1, 2, 10);
	    scr_com.tab_reshenij[ 8] = new Vector4( 10,100, 1, 100);
		scr_com.tab_reshenij[ 9] = new Vector4( 10,100, 2,-1);
		scr_com.tab_reshenij[10] = new Vector4( 10, 1, 1,1);
		scr_com.tab_reshenij[11] = new Vector4( 10, 1, 2, 100);
	    scr_com.tab_reshenij[12] = new Vector4( 10,-100, 1,-100);
		scr_com.tab_reshenij[13] = new Vector4( 10,-100, 2, 1);
		scr_com.tab_reshenij[14] = new Vector4( 10, -1, 1,-1);
		scr_com.tab_reshenij[15] = new Vector4( 10, -1, 2, -100);
	
	    scr_com.tab_reshenij[16] = new Vector4( 1,100, 1, 100);
		scr_com.tab_reshenij[17] = new Vector4( 1,100, 2, 10);
		scr_com.tab_reshenij[18] = new Vector4( 1, 10, 1, 10);
		scr_com.tab_reshenij[19] = new Vector4( 1, 10, 2, -100);
	    scr_com.tab_reshenij[20] = new Vector4( 1,-100, 1,-100);
		scr_com.tab_reshenij[21] = new Vector4( 1,-100, 2,-10);
		scr_com.tab_reshenij[22] = new Vector4( 1, -10, 1,-10);
		scr_com.tab_reshenij[23] = new Vector4( 1, -10, 2, 100);
	
	     scr_com.tab_reshenij[24] = new Vector4(-100,10, 1, 10);
		scr_com.tab_reshenij[25] = new Vector4(-100,10, 2, -1);
		scr_com.tab_reshenij[26] = new Vector4(-100, 1, 1,1);
		scr_com.tab_reshenij[27] = new Vector4(-100, 1, 2, 10);
	    scr_com.tab_reshenij[28] = new Vector4(-100,-10, 1, -10);
		scr_com.tab_reshenij[29] = new Vector4(-100,-10, 2,1);
		scr_com.tab_reshenij[30] = new Vector4(-100,-1, 1, -1);
		scr_com.tab_reshenij[31] = new Vector4(-100,-1, 2, -10);
	    scr_com.tab_reshenij[32] = new Vector4( -10,100, 1, 100);
		scr_com.tab_reshenij[33] = new Vector4( -10,100, 2, 1);
		scr_com.tab_reshenij[34] = new Vector4( -10, 1, 1,1);
		scr_com.tab_reshenij[35] = new Vector4( -10, 1, 2, -100);
	    scr_com.tab_reshenij[36] = new Vector4( -10,-100, 1, -100);
		scr_com.tab_reshenij[37] = new Vector4( -10,-100, 2,-1);
		scr_com.tab_reshenij[38] = new Vector4( -10, -1, 1,-1);
		scr_com.tab_reshenij[39] = new Vector4( -10, -1, 2, 100);
	
	    scr_com.tab_reshenij[40] = new Vector4( -1,100, 1, 100);
		scr_com.tab_reshenij[41] = new Vector4( -1,100, 2, -10);
		scr_com.tab_reshenij[42] = new Vector4( -1, 10, 1, 10);
		scr_com.tab_reshenij[43] = new Vector4( -1, 10, 2, 100);
	    scr_com.tab_reshenij[44] = new Vector4(-1,-100, 1, -100);
		scr_com.tab_reshenij[45] = new Vector4( -1,-100, 2, 10);
		scr_com.tab_reshenij[46] = new Vector4( -1, -10, 1,-10);
		scr_com.tab_reshenij[47] = new Vector4( -1, -10, 2, -100);
	}
	
	public static void razryw_swjazej()
	{
		// Setting parent to null keeps each world pose, so nothing moves here; these objects just
		// stop following sfera_wrasc.
		scr_com.model_kam.transform.parent = null;
		scr_com.model_kam_y.transform.parent = null;
		scr_com.ten_krolika_ro.transform.parent = null;
		scr_com.ten_golowy_ro.transform.parent = null;
		
		razryw_swjazej_pozwonkow();
		razryw_swjazej_isto4nikow();
	}
	
	public static void wosstanowlenie_swjazej()
	{
		scr_com.model_kam.transform.parent = scr_com.sfera_wrasc.transform;
		scr_com.model_kam_y.transform.parent = scr_com.sfera_wrasc.transform;
		scr_com.ten_krolika_ro.transform.parent = scr_com.sfera_wrasc.transform; 
		scr_com.ten_golowy_ro.transform.parent = scr_com.sfera_wrasc.transform; 
		
		wosstanowlenie_swjazej_pozwonkow();
		wosstanowlenie_swjazej_isto4nikow();
	}
	
	
	public static Vector3 daj_wektornoe_proizwedenie_lew(Vector3 v1, Vector3 v2)
	{
		// The three components below form the usual v1 × v2, and the final negation turns the
		// result into v2 × v1.
		Vector3 r = new Vector3(0,0,0);
		r.x = v1.y*v2.z - v2.y*v1.z;
		r.y = -(v1.x*v2.z - v2.x*v1.z);
		r.z = v1.x*v2.y - v2.x*v1.y; 
		
		return -r;
	}
	
	public static float daj_mu(Vector3 poza_krolika, Vector3 proizw)
	{
		// Solves for mu so that poza_krolika + mu*proizw lands on ±99 in the first axis (x, then
		// y, else z) whose component scr_igra.priblizielno_rawny does not match to 0. The sign of
		// that component picks +99 or -99.
		float mu = 0;
		
		// Example: proizw=(0,0,-2800), with x and y matched to 0, gives Sign -1. A point with z=10
		// then gets mu=(-99-10)/-2800≈0.039, and 10+0.039*(-2800)=-99.
		if(!scr_igra.priblizielno_rawny(proizw.x, 0)) 
			mu = (Mathf.Sign(proizw.x)*99 - poza_krolika.x)/proizw.x;
		
		else if(!scr_igra.priblizielno_rawny(proizw.y, 0)) 
			mu = (Mathf.Sign(proizw.y)*99 - poza_krolika.y)/proizw.y; 
		
		else
			mu = (Mathf.Sign(proizw.z)*99 - poza_krolika.z)/proizw.z; 
		
		return mu;
	}
	
	public static void razryw_swjazej_pozwonkow()
	{
		// Only the segment shadows are detached; the segments themselves keep their parents. The
		// count again comes from pozwonki.
		int N = scr_com.pozwonki.Count;
		if(N==0) return;		
	
		for (int i=0; i<N; ++i)
		{
			GameObject poz = (GameObject)scr_com.teni_pozwonkow[i];
	        poz.transform.parent = null; 
		}
		
	}
	
	public static void wosstanowlenie_swjazej_pozwonkow()
	{
		int N = scr_com.pozwonki.Count;
		if(N==0) return;		
	
		for (int i=0; i<N; ++i)
		{
			GameObject poz = (GameObject)scr_com.teni_pozwonkow[i];
	        poz.transform.parent = scr_com.sfera_wrasc.transform; 
		}
	}
	
	
	
	public static void razryw_swjazej_isto4nikow()
	{
		// Exactly the first four entries of isto4niki are used, so it must hold at least four.
		for (int i=0; i<4; ++i)
		{
			GameObject isto4nik = scr_com.isto4niki[i];
			isto4nik.transform.parent = null;
		}
	}
	
	
	public static void wosstanowlenie_swjazej_isto4nikow()
	{
		for (int i=0; i<4; ++i)
		{
			GameObject isto4nik = scr_com.isto4niki[i];
			isto4nik.transform.parent = scr_com.sfera_wrasc.transform;
		}
	}
	
	public static void ustanowka_isto4nikow()
	{
		GameObject isst;
		
		isst = scr_com.isto4niki[0];
		isst.transform.eulerAngles = new Vector3(0,0,0);
		isst = scr_com.isto4niki[1];
		isst.transform.eulerAngles = new Vector3(90,0,0);
		isst = scr_com.isto4niki[2];
		isst.transform.eulerAngles = new Vector3(0,180,180);
		isst = scr_com.isto4niki[3];
		isst.transform.eulerAngles = new Vector3(270,0,0);
	}
}
