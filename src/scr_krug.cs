/*
 * Draws round buttons for the immediate-mode GUI and tests the pointer against a circle, in GUI
 * coordinates where y grows downwards.
 */
using UnityEngine;

public class scr_krug : MonoBehaviour {

	public static bool kruglaja_knopka(float x, float y, float radius, int Nr_ris){
		// The clickable GUI.Button is the square inscribed in the circle, with side radius times
		// √2 (67.9 for radius 48); textures are drawn over it afterwards.
		float r=2*radius/Mathf.Sqrt(2);
		float d=r;
		float xr=x-r/2;
		float yr=y-d/2;
		bool rezultat=false;
		if(GUI.Button(new Rect(xr, yr, r, d), string.Empty)){
			rezultat=true;
		}else{
			rezultat=false;
		}

		int nr_pustushki=11;

		// Background picture 12 replaces 11 while the pointer is inside the circle.
		if(palec_w_kruge(x, y, radius )){
			nr_pustushki=12;
		}

		risowat_knopku(x,  y,  radius,  nr_pustushki,  Nr_ris);

		return rezultat;
	}


	public static void risowat_knopku(float x, float y, float radius, int nr_pustushki, int Nr_ris){
		
		float xr=x-radius;
		float yr=y-radius;
		float w=2*radius;
		float h=2*radius;
		
		GUI.DrawTexture(new Rect(xr,yr,w,h), scr_com.risunki[nr_pustushki]);


		float w2=0.6F*h;
		float xr2=x-w2/2;
		float yr2=y-w2/2;
		GUI.DrawTexture(new Rect(xr2, yr2, w2, w2), scr_com.risunki[Nr_ris]);
	}


	public static bool palec_w_kruge(float x, float y, float radius){
		
		Vector2 m_p=Input.mousePosition;
		// Input.mousePosition counts y from the bottom, so it is flipped to match GUI rectangles.
		float yn=Screen.height-m_p.y;
		
		float r=Mathf.Sqrt((m_p.x-x)*(m_p.x-x) + (yn-y)*(yn-y));
		

		if(r<=radius){
			return true;
		}else{
			return false;
		}
	}

}
