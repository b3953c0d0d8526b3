 using UnityEngine;
using System.Collections;
using System.IO;

[RequireComponent (typeof(AudioSource))]
public class Pausemenu : MonoBehaviour {
	
	/// <summary>
	/// The save is written to persistentDataPath under this name.
	/// </summary>
	string fileName = "save";								// filename save is saved as
	public AudioClip beep;
	public GUISkin menuSkin;								// menu GUI skin
	float areaWidth;										// width of menus
	float areaHeight;										// height of menus
	string objectiveText = "Objectives: \n\n";						// text displayed while paused
	public string[] objectives;								// GAMEPLAY OBJECTIVES
	public string thisLevel;								// level the player is currently on
	public static bool paused;								// boolean storing whether the game is paused or not
	bool loadingScreenOn;									// boolean storing whether the loading screen is enabled or not
	
	public Texture2D emptyTexture;
	public Texture2D emptyEnd1;
	public Texture2D emptyEnd2;
	public Texture2D fillTexture;
	public Texture2D fillEnd1;
	public Texture2D fillEnd2;
	public string[] tags;
	public float max;										// maximum enemies that can be onscreen
	private float oldVal;
	private int step;
	float displayValue;	
	private int screenX;
	private int screenY;	
	
	public string label;									// text on the progress bar
	public GUIStyle labelStyle;								// GUI style for the text
	public bool useProgressBar;								// enable/disable the progress bar
	
	public virtual void Awake () {
	// Objectives {"Find bacteria"} yield "Objectives: \n\n- Find bacteria \n\n".
	for (int count = 0; count < objectives.Length; count++) objectiveText = objectiveText + "- " + objectives[count] + " \n\n";
	// loop through each text objective, adding the text to the objective string
	}
	
	public virtual void  Update (){
		// paused is static, so every instance of this menu shares the same state.
		if (Input.GetButtonDown("Pause")) paused = !paused; // boolean switch whether game paused or not
		
		// When unpaused with the loading screen showing, neither branch runs and timeScale keeps
		// its last value. Review Instructions relies on this to stay frozen at 0.
		if (paused == true) {								// game paused
			
			Screen.showCursor = true;						// show cursor when paused
			Time.timeScale = 0;								// slow down time to 0 so things don't keep moving
			
			} else if (paused == false && Loading_Screen.display == false) {	// game not paused
		
			Screen.showCursor = false;
			Time.timeScale = 1;
			
			}
		}
		
	public virtual void  OnGUI (){

		GUI.skin = menuSkin;									// use the GUI skin
		
		// Sizes follow the game's screen. At 1920x1080 the menu is 576x324,
		// placed at 672,378.
		float x = Screen.width*0.5f - areaWidth*0.5f;		// define menu dimensions
		float y = Screen.height*0.5f - areaHeight*0.5f;

		// render menu
		
		GUILayout.BeginArea (new Rect(x,y,areaWidth,areaHeight));	
		
		if (paused == true && loadingScreenOn == false) {	// pause menu/options menu

			// Each of the five rows is a sixth of the area high.
			GUILayout.Box ("Paused. Press Escape to continue.", GUILayout.Height(areaHeight/6));
			
			if (GUILayout.Button ("Save Game", GUILayout.Height(areaHeight/6))) {	// save game button, writes save file then plays beep
				// Clearing paused lets Update restore time on the next frame.
				paused = false;
				WriteSave();
				audio.PlayOneShot(beep);
				}
				
			if (GUILayout.Button ("Restart Mission", GUILayout.Height(areaHeight/6))) {
				// paused is cleared first so Update sets timeScale back to 1. OpenLevel waits on
				// scaled time and would not finish at 0.
				paused = false;
				StartCoroutine (OpenLevel (thisLevel));		// close current level and reload the level
				}
				
			if (GUILayout.Button ("Review Instructions", GUILayout.Height(areaHeight/6))) {
				Screen.showCursor = true;					// display instructions for that level
				// Clearing paused while display is set leaves time at 0 and hides the HUD for the
				// instructions.
				Loading_Screen.display = true;
				paused = false;
				Main_Menu.hideHUD = true;
				}
				
			if (GUILayout.Button ("Quit", GUILayout.Height(areaHeight/6))) {
				paused = false;
				Screen.showCursor = true;
				StartCoroutine (OpenLevel ("Main Menu"));	// quit level and return to menu
				}
				
		}
			
		GUILayout.EndArea();
		
		// "Progress Bar" - not really a progress bar, just uses the textures of the health bar
		
		
		if (loadingScreenOn == false && Main_Menu.hideHUD == false && useProgressBar == true) {		// don't draw progress bar on loading screen or if hideHUD is enabled
	
		GUI.Label(new Rect(screenX * 0.05f, screenY * 0.65f, screenX * 0.4f, screenY * 0.05f), label, labelStyle);
		
		float value = 0f;
		
		// Enemies found across all tags are counted, capped at max.
		for (int tagIndex = 0; tagIndex < (tags.Length); tagIndex++) {								// run through every enemy in the scene
		for (int j = 0; j < (GameObject.FindGameObjectsWithTag(tags[tagIndex])).Length; j++) {
				value = value + 1;											// add one to value for each enemy found
				if (value > max) value = max;								// make sure value doesn't go above max
			  }
		}	
		
		// smoothly move the displayed value towards the new value
		
		
		if (value != oldVal) {			
		
			// Lerp steps toward the new count over 11 frames, with t = 0, 0.1 ... 1.0, then oldVal
			// catches up. oldVal 0, value 8 and step 5 give displayValue 4.
			displayValue = Mathf.Lerp(oldVal, value, step * 0.1f);
			step++;
			if (step > 10) {
				oldVal = value;
				step = 0;
				}
				
			}

		// max 20 and displayValue 5 give 0.25, so the fill is 0.7*0.25 of the screen width.
		float updateVal = displayValue/max;												// set decimal between 0 and 1 for how many enemies there are
		

		float speedBarLength = screenX*0.7f*updateVal;							// speed bar dimensions relative to screen resolution
		
		// display box, speed bar and black ends of speed bar
		
		GUI.DrawTexture(new Rect(screenX*0.15f, screenY*0.7f, screenX*0.7f, screenY*0.08f), emptyTexture);
		// The body spans 0.15 to 0.85 of the width, with 0.05-wide caps on both sides.
		GUI.DrawTexture(new Rect(screenX*0.1f, screenY*0.7f, screenX*0.05f, screenY*0.08f), emptyEnd1);
		GUI.DrawTexture(new Rect(screenX*0.85f, screenY*0.7f, screenX*0.05f, screenY*0.08f), emptyEnd2);
		if (updateVal > 0) {
			GUI.DrawTexture(new Rect(screenX*0.15f, screenY*0.7f, speedBarLength, screenY*0.08f), fillTexture);
			GUI.DrawTexture(new Rect(screenX*0.1f, screenY*0.7f, screenX*0.05f, screenY*0.08f), fillEnd1);
			// The right cap follows the end of the fill.
			GUI.DrawTexture(new Rect(speedBarLength+screenX*0.15f, screenY*0.7f, screenX*0.05f, screenY*0.08f), fillEnd2);
			}
		}
		
		if (loadingScreenOn == false && Main_Menu.hideHUD == false) {
			
			GUI.Box (new Rect(screenX *0.01f,screenY *0.01f,screenX*0.15f,screenY*0.2f),objectiveText);
			}
		
		}
		
	/// <summary>
	/// WaitForSeconds uses scaled time, so the beep has 0.2 s before the scene is replaced.
	/// </summary>
	public virtual IEnumerator OpenLevel (string level) {			// close current level and attempt to open new one
	
		audio.PlayOneShot(beep);
		yield return new WaitForSeconds (0.2f);
	    Application.LoadLevel (level);
		
		}
		
		
	public virtual void  WriteSave (){				// write save

       	string persistPath = Application.persistentDataPath;		// open file
		
	    if(!System.IO.Directory.Exists(persistPath))
        System.IO.Directory.CreateDirectory(persistPath);

       // Any old save is deleted, so no line from an earlier save survives.
       if(System.IO.File.Exists(((persistPath + "/") + fileName))) 
        System.IO.File.Delete(((persistPath + "/") + fileName));
        StreamWriter saveFile = System.IO.File.CreateText(((persistPath + "/") + fileName));  

		// Four lines are written in this order; whatever reads the save must use the same order.
		saveFile.WriteLine(thisLevel);					// write current level, and then choice for next level to file
		saveFile.WriteLine(Main_Menu.enemyChoice);
		saveFile.WriteLine(Main_Menu.randomEnemy);
		saveFile.WriteLine(Main_Menu.cellChoice);
		saveFile.Close();
		}
		
	public virtual void Main () {
	// Sizes are taken from the game's screen.
	areaWidth = Screen.width*0.3f;			// screen dimensions are calculated when game loads
	areaHeight =  Screen.height*0.3f;
	screenX = Screen.width;
	screenY = Screen.height;
}
}
