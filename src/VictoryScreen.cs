 using UnityEngine;
using System.Collections;

[RequireComponent (typeof(AudioSource))]
public class VictoryScreen : MonoBehaviour {
	
	public GUISkin buttonSkin;
	public int areaWidth; 
	public int areaHeight; 
	public int areaWidth2; 
	public int areaHeight2; 
	public AudioClip beep;
	public string[] enemyTags;
	public GUIStyle style;
	private int enemyCount;
	public AudioClip winSound;
	private bool alreadyWon;				// ensure win sound and counting a random mission victory is only done once
	public float timeOut;
	private bool delayDone;
	
	public Texture2D achievementImage;
	public string achievementText = "Achievement Earned: \nOn Guard";
	public AudioClip alert;
	private bool showAchieve;
	private int screenX;
	private int screenY;
	/// <summary>
	/// Read once from the shared achievement state when the component is created.
	/// </summary>
	private bool hasAchieve = Main_Menu.achievementsComplete[4];
	private bool hasCounted;
	
	public virtual IEnumerator Start (){
	
		// Until timeOut elapses no victory can trigger, so a scene whose enemies have not spawned
		// yet is not counted as won.
		yield return new WaitForSeconds (timeOut);		// the amount of time before the check starts for enemies in game
		delayDone = true;
		}	
	
	public virtual void  Update (){
	int enemyValue = 0;
	
	if (Main_Menu.enemyChoice == 1) {
	
	// enemyTags needs at least four entries. The virus case overwrites only three, so the fourth
	// keeps its Inspector value.
	enemyTags[0] = "Bacterium 2";
	enemyTags[1] = "Bacterium 4";
	enemyTags[2] = "Infected Cell";
	enemyTags[3] = "Colony";
	}
	
		else if (Main_Menu.enemyChoice == 2) {
	enemyTags[0] = "Virus";
	enemyTags[1] = "Virus 2";
	enemyTags[2] = "Infected Cell";
	}
	
		// enemyCount is read by OnGUI, which draws the victory menu from it.
		for (int count = 0; count < (GameObject.FindGameObjectsWithTag (enemyTags[0])).Length; count++) enemyValue++;
		for (int count = 0; count < (GameObject.FindGameObjectsWithTag(enemyTags[1])).Length; count++) enemyValue++;
		for (int count = 0; count < (GameObject.FindGameObjectsWithTag(enemyTags[2])).Length; count++) enemyValue++;
		for (int count = 0; count < (GameObject.FindGameObjectsWithTag(enemyTags[3])).Length; count++) enemyValue++;
		enemyCount = enemyValue;									// find the current number of enemy types
		if (enemyCount == 0 && delayDone == true) {										// if the enemy count is 0 and the delay after loading has finished
			
			// hasCounted keeps this increment to once per scene.
			if (hasCounted == false) {	
			Main_Menu.randomPlays = Main_Menu.randomPlays + 1;							// add a mission complete
			hasCounted = true;															// ensure the mission complete only counts once
			}

			
			// check if achievement achieved and hasn't been achieved previously
			
			if (Main_Menu.randomPlays >= 10 && hasAchieve == false) {
				showAchieve = true;
				hasAchieve = true;
				Main_Menu.achievementsComplete[4] = true;
				hasAchieve = true;
				audio.PlayOneShot(alert);
				StartCoroutine (EndAchieve());
			}

		}
		}
		
	public virtual void  OnGUI (){
		if (enemyCount == 0 && delayDone == true) {				// if there are no more enemies, display the mission complete menu
		GUI.skin = buttonSkin;
		// The button area sits at 85% across and 20% down, centred on its own size.
		float x = Screen.width*0.85f - areaWidth*0.5f;
    	float y = Screen.height*0.2f - areaHeight*0.5f;
		
	
		
		GUILayout.BeginArea (new Rect(x,y,areaWidth,areaHeight));
		if (GUILayout.Button ("Main Menu", GUILayout.Height(Screen.height*0.03f))) StartCoroutine (OpenLevel ("Main Menu"));
		GUILayout.EndArea();
		
		float x2 = Screen.width*0.5f - areaWidth2*0.5f;
    	float y2 = Screen.height*0.5f - areaHeight2*0.5f;
		
	
		
		
		GUI.Label(new Rect(x2,y2,areaWidth2,areaHeight2), "Victory!", style);			// Victory text graphic
		
		// alreadyWon is set after the first victory frame, so the win sound plays only once.
		if (alreadyWon == false) {
			audio.PlayOneShot(winSound);										// play win sound
			}

		alreadyWon = true;
			    
		}
			
		
		
		// show the achievement if it was just earned
		
		if (showAchieve == true) {
			GUI.skin = buttonSkin;			
			// Height uses screenX so the image box stays square.
			GUI.Box (new Rect ((screenX*0.8f), 0, (screenX*0.05f), (screenX*0.05f)), achievementImage);	// render graphic for achievement
			GUI.Box (new Rect ((screenX*0.85f), 0, (screenX*0.15f), (screenX*0.05f)), (achievementText));
			}

		
		}	
		
	public virtual IEnumerator OpenLevel (string level){	// close current level and attempt to open new one
		audio.PlayOneShot(beep);
		yield return new WaitForSeconds (0.35f);
	    Application.LoadLevel (level);
		}
		
		
	public virtual IEnumerator EndAchieve (){		// remove achievement panel

		yield return new WaitForSeconds (5); 
		showAchieve = false;
		}
	
	public virtual void Main () {
	screenX = Screen.width;
	screenY = Screen.height;
}
}
