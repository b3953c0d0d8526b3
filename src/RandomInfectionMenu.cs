 using UnityEngine;


/// <summary>
/// Three picks are made in fixed order: setting, immune cell, enemy. The next scene loads once all
/// three are made.
/// </summary>
public class RandomInfectionMenu : MonoBehaviour {
	
	/// <summary>
	/// Static so they outlive the scene change. Pausemenu.WriteSave saves enemyChoice, randomEnemy
	/// and cellChoice.
	/// </summary>
	public static string settingChoice;						// the connected random level to load
	public static int enemyChoice;							// the type of enemy chosen (bacteria or virus)
	public static int randomEnemy;							// what type chosen (ie. bacterium 3)
	public static int cellChoice;							// what humoral or cellular immune response is given
	
	
	bool settingChosen;
	bool enemyChosen;
	bool cellChosen;
	
	public float areaHeight;
	public float areaWidth;
	public AudioClip beep;
	public GUISkin menuSkin;
	
	public virtual void  OnGUI (){
	GUI.skin = menuSkin;	
		
		// select random level

		if (settingChosen == false && cellChosen == false) {

			// Uses Screen.width, the window size, as the other menus do.
			float x = Screen.width*0.5f - areaWidth*0.5f;
			float y = Screen.height*0.5f - areaHeight*0.5f;
		
			GUILayout.BeginArea (new Rect(x,y,areaWidth,areaHeight));
			if (GUILayout.Button("Capillary")) {
				// Setting strings are scene names passed to Application.LoadLevel.
				Main_Menu.settingChoice = "RI Capillary";
				settingChosen = true;
				audio.PlayOneShot(beep);
				}
				
			if (GUILayout.Button("Lymph Node")) {
				Main_Menu.settingChoice = "RI Lymph Node";
				settingChosen = true;
				audio.PlayOneShot(beep);
				}
				
			if (GUILayout.Button("Tissue")) {
				Main_Menu.settingChoice = "RI Tissue";
				settingChosen = true;
				audio.PlayOneShot(beep);
				}
				
			GUILayout.EndArea();
		}
		
		// select immune cell type
		
		else if (settingChosen == true && cellChosen == false && enemyChosen == false){
			float x = Screen.width*0.5f - areaWidth*0.5f;
			float y = Screen.height*0.5f - areaHeight*0.5f;
		
			GUILayout.BeginArea (new Rect(x,y,areaWidth,areaHeight));
			if (GUILayout.Button("T Cell")) {
				Main_Menu.cellChoice = 1;
				cellChosen = true;
				audio.PlayOneShot(beep);
				}
				
			if (GUILayout.Button("Phagocyte")) {
				Main_Menu.cellChoice = 2;
				cellChosen = true;
				audio.PlayOneShot(beep);
				}
				
			GUILayout.EndArea();
		}
		
		// select enemy type
		
		else if (cellChosen == true && enemyChosen == false){
			float x = Screen.width*0.5f - areaWidth*0.5f;
			float y = Screen.height*0.5f - areaHeight*0.5f;
		
			GUILayout.BeginArea (new Rect(x,y,areaWidth,areaHeight));
			if (GUILayout.Button("Bacteria")) {
				Main_Menu.enemyChoice = 1;
				enemyChosen = true;
				audio.PlayOneShot(beep);
				// Random.value 0.4 gives ceil(1.2) = 2.
				Main_Menu.randomEnemy = (int)Mathf.Ceil(Random.value * 3);			// randomly choose a bacterium (range 1-3)
				}
				
			if (GUILayout.Button("Virus")) {
				Main_Menu.enemyChoice = 2;
				enemyChosen = true;
				audio.PlayOneShot(beep);
				Main_Menu.randomEnemy = (int)Mathf.Ceil(Random.value * 3);			// randomly choose a virus (range 1-3)
				}
				
			GUILayout.EndArea();
		}
		
		
		// This runs on every OnGUI call once all three flags are true.
		if (settingChosen == true && enemyChosen == true && cellChosen == true) {
			Main_Menu.firstOpen = false;
			Application.LoadLevel (Main_Menu.settingChoice);		// load level
		}
}

public virtual void Main () {}
}
