/*
 * Advances a timed rotation animation in fixed steps. Each step turns sfera_wrasc by
 * delta_ugla_multika, adds 0.1 to alfa_multika, hides whichever of the six walls is nearest
 * model_kam while showing the rest, and copies the camera model's rotation to the rabbit. Once
 * alfa_multika reaches 1, idet_multik is cleared and shadows come back on unless the stage is
 * help2.
 */
using UnityEngine;

public class scr_mult : MonoBehaviour 
{
	public static void multik()
	{
		// This is a countdown on frame time. A step runs only once it reaches zero or below, and
		// then it restarts at 0.1, so one step runs per 0.1 s and any overshoot is dropped.
		scr_com.timer_update -= Time.deltaTime;
		
		if(scr_com.timer_update>0)
			return;
		
		scr_com.timer_update = 0.1f;
		
		
		scr_com.alfa_multika+=0.1f;
		
		
		Vector3 ugol = scr_com.sfera_wrasc.transform.eulerAngles;
		 
		ugol = ugol + scr_com.delta_ugla_multika; 
		
		scr_com.sfera_wrasc.transform.eulerAngles = ugol;
		
		sdelat_newidimoj_blishajuscuju_stenku();
		 
		scr_com.krolik_ro.transform.eulerAngles =  scr_com.model_kam.transform.eulerAngles;
		
		if(scr_com.alfa_multika >= 1.0f)
		{
			if(scr_com.stadija_igry != "help2") 
				scr_start.widimost_tenej(true);
			
			scr_com.idet_multik = false;
		}
	}
	
	public static void sdelat_newidimoj_blishajuscuju_stenku()
	{
	   pokazat_wse_stenki();
		
		int N_blizshej = daj_N_blizhajshej_stenki();
	   
		scr_com.stenki[N_blizshej].renderer.enabled = false;
	}
	
	public static void pokazat_wse_stenki()
	{
		for (int i=0; i<6; ++i)
		scr_com.stenki[i].renderer.enabled = true;
	}
	
	public static int daj_N_blizhajshej_stenki()
	{
		float min_rasst = 1.2e+9f;
		int N_min = -1; 
		
		for (int i=0; i<6; ++i)		
	  {
		float rr = daj_rasst_do_stenki(i);
		
		if(rr < min_rasst)
		{
			min_rasst = rr;
			N_min = i;
		}
	  }
	  
	  return N_min;
	}
	
	public static float daj_rasst_do_stenki(int nr_stenki)
	{
		Vector3 poza_stenki = scr_com.stenki[nr_stenki].transform.position;
		Vector3 poza_kamery = scr_com.model_kam.transform.position;
		
		Vector3 raznica = poza_stenki - poza_kamery;
		
		float rr = Mathf.Sqrt(raznica.x*raznica.x + raznica.y*raznica.y + raznica.z*raznica.z);
		
		return rr;
	}
}
