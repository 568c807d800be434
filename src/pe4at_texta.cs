/*
 * A Unity component that, when its Save button is clicked, writes a text file of C# statements
 * that fill tab_reshenij with Vector4 entries. Start creates the Savegames folder under
 * Application.dataPath so that WriteFile's StreamWriter can open Savegame.txt there, and each
 * click overwrites that file.
 */
using UnityEngine;
using System.IO;

public class pe4at_texta : MonoBehaviour {
	

	private void Start() {
		if(!(Directory.Exists(Application.dataPath + "/Savegames") )) {
			Directory.CreateDirectory(Application.dataPath + "/Savegames" );
		}
	}

	private void WriteFile() {
		StreamWriter file = new StreamWriter( Application.dataPath + "/Savegames/Savegame.txt");
		int size_count = 0;
		for(int i = 0; i < 6; i++) {
			int maska0 = daj_masku_wersiny(i);
			file.WriteLine("//=========== "+maska0+" ========="+";");	
			for(int j = 0; j < 6; j++) {
					int maska1 = daj_masku_wersiny(j);

					// Skips any pair on the same axis, such as 100 with 100 or -100, which leaves
					// four partners per outer mask: 6 × 4 × 2 gives 48 lines, indexed 0 to 47.
					if(!(maska0 == maska1 || maska0 == -maska1)) {

						for(int g = 0; g < 2; g++) {
												int maska2 = daj_masku_4(g);
												// For maska0 100, maska1 10 and g 0, this writes new
												// Vector4(100,10,1,0).
												string str = "\t\ttab_reshenij["+size_count+"]   = new Vector4("+maska0+","+maska1+","+maska2+",0);";
												file.WriteLine(str);

												size_count++;
						}
						
					}
				
			}
			
		}
		file.Flush();
		file.Close();
		if(File.Exists( Application.dataPath + "/Savegames/Savegame.txt")) {
				print("File written!");
			}
			else {
				print("Error writing file");
			}
		
	}

	private void OnGUI() {
		GUI.Label(new Rect(200.0f, 0.0f, 300.0f, 50), Application.dataPath + "/Savegames");
		if(GUI.Button(new Rect(0.0f, 0.0f, 150, 50), "Save")) {
			WriteFile();
		}
	}

	/// <summary>
	/// Maps 0 to 5 onto 100, 10, 1, -100, -10 and -1, and any other index also yields -1.
	/// </summary>
	private int daj_masku_wersiny(int j) {
		int maska = 0;
		if(j == 0) {
				maska = 100;
			} else if (j == 1) {
				maska = 10;
			} else if (j == 2) {
				maska = 1;
			} else if (j == 3) {
				maska = -100;
			} else if (j == 4) {
				maska = -10;
			} else {
				maska = -1;
			}
		return maska;
	}

	private int daj_masku_4(int j) {
		int maska = 0;
		if(j == 0) {
				maska = 1;
			} else if (j == 1) {
				maska = 2;
			} else if (j == 2) {
				maska = -1;
			} else {
				maska = -2;
			}
		return maska;
	}


}
