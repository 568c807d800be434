/*
 * Draws the two help screens that come before play. help1 shows a welcome text over the background
 * with a forward button. help2 shows the controls text while the snake can be steered for
 * practice. Both share a row of round buttons from obscaja_4ast, whose back and forward buttons
 * change scr_com.stadija_igry. Each text exists in three languages, and scr_gui.daj_soob returns
 * the one that is displayed.
 */
using UnityEngine;

public class scr_help : MonoBehaviour {

	public static void gui_help1(){

		scr_com.wyklju4it_fonowuju_muzyku();
		scr_gui.fon ();
		
		obscaja_4ast(string.Empty, "help2");

		string soob=string.Empty;
		string soob_D=string.Empty;
		string soob_R=string.Empty;
		
		// The label spans 99% of the width and half the height and is centred, with yb as its left
		// offset and xb as its top; an 800 by 480 screen gives a 792 by 240 box at (4, 120).
		float p_w=0.99F*Screen.width;
		float p_h=0.5F*Screen.height;
		
		float xb=(Screen.height-p_h)/2;
		float yb=(Screen.width-p_w)/2;
		
		
		soob ="Welcome to SPACE SNAKE 3D!\n";
		soob+="The game is played on board a space\n";
		soob+="shuttle with no gravity.\n";
		soob+="The snake's aim is to eat\n";
		soob+="as many rabbits as possible.\n";
		
		
		soob_D ="Herzlich Willkommen beim SPACE SNAKE 3D!\n";
		soob_D+="Das Spiel findet an Bord eines Raumschiffes\n";
		soob_D+="in der Schwerelosigkeit statt. Das Ziel\n";
		soob_D+="der Schlange ist es, soviele Kaninchen\n";
		soob_D+="wie möglich zu fressen.\n";
		
		
		soob_R ="Добро пожаловать в КОСMИЧЕСКИЙ ПИТОН 3D!\n";
		soob_R+="Игра происходит на борту космического\n";
		soob_R+="корабля в невесомости.\n";
		soob_R+="Цель питона съесть как можно \n";
		soob_R+="больше кроликов.";

		
		string nowyj_text=scr_gui.daj_soob(soob, soob_D, soob_R);
		
		GUI.Label (new Rect(yb, xb, p_w, p_h), nowyj_text);
		
	}


	
	public static void gui_help2(){
		
		scr_com.wyklju4it_fonowuju_muzyku();

		obscaja_4ast("help1", string.Empty);


		string soob=string.Empty;
		string soob_D=string.Empty;
		string soob_R=string.Empty;
		
		float p_w=0.7F*Screen.width;
		float p_h=0.7F*Screen.height;
		
		float xb=(Screen.height-p_h)/2;
		float yb=(Screen.width-p_w)/2;
		
		soob ="Controls:\n";
		soob+="The snake is always \n";
		soob+="moving forward. Touch \n";
		soob+="a wall and the snake\n";
		soob+="will turn in its direction\n";
		soob+="Try it out NOW!.";

		soob_D ="Steuerung:\n" ;
		soob_D+="Die Schlange bewegt sich\n";
		soob_D+="immer vorwerts. \n";
		soob_D+="Berühre die Wand und\n";
		soob_D+="die Schlange bewegt sich\n";
		soob_D+="in diese Richtung.\n";
		soob_D+="Probier es gleich aus!";

		soob_R = "Управление:\n";
		soob_R+= "питон всегда движется\n";
		soob_R+= "вперед. Нажми на стенку\n";
		soob_R+= "и питон повернет к ней.\n";
		soob_R+= "Попробуй это СЕЙЧАС!";


		string nowyj_text=scr_gui.daj_soob(soob, soob_D, soob_R);
		
		GUI.Label (new Rect(yb, xb, p_w, p_h), nowyj_text);
		
	}
	
	
	
	public static void obscaja_4ast(string help_nazad, string help_wpered){
		
		// Button radius r2 is a tenth of the screen height and the row is centred 12% from the
		// top; for height 480 that is radius 48 at y 57.6, with the back and forward buttons 168
		// pixels left and right of the middle.
		float r=0.2F*Screen.height;   float r2=r/2;
		float y0=0.12F*Screen.height;

		// The middle button is only drawn; nothing handles clicks on it.
		scr_krug.risowat_knopku(Screen.width/2,y0, r2, 11,10);

		float x0=Screen.width/2-3.5F*r2;
		float x5=Screen.width/2+3.5F*r2;
		
		
		// Because of &&, each stage draws and tests the back button once: here in help1, returning
		// to the start screen, and in the next block in help2.
		if(scr_com.stadija_igry=="help1" && scr_krug.kruglaja_knopka(x0, y0, r2, 8 )){
			scr_start.o4er_start();
			scr_com.stadija_igry="na4alo";
		}
		
		
		if(help_nazad!= string.Empty && scr_krug.kruglaja_knopka(x0, y0, r2, 8 )){
			// The stored press is cleared so that scr_igra.reakcija_na_click, which reads it,
			// starts the next stage with no pending tap.
			scr_com.knopka_myshi_nazhata=false;
			scr_com.stadija_igry=help_nazad;
			scr_com.stadija_igry="help1";
		}
		
		
		if(help_wpered!=string.Empty ){
			
			// o4er_start1 runs on every OnGUI call while the forward button is shown, not only
			// when it is pressed.
			scr_start.o4er_start1();
			
			if(scr_krug.kruglaja_knopka(x5, y0, r2, 9 )){
				scr_com.knopka_myshi_nazhata=false;
				scr_com.stadija_igry="help2";
				if(scr_com.stadija_igry=="help2"){
					scr_start.widimost_tenej(false);
				}else{
					scr_start.widimost_tenej(true);
					
				}
			}
			
		}
		
	}
	
}
