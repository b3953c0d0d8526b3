 /*
  * Each time this component wakes, it counts one more random mission in Main_Menu. The first time
  * the count reaches ten, it sets achievement flag 4, plays the alert and shows a banner until
  * EndAchieve clears it.
  */
 using UnityEngine;
using System.Collections;

[RequireComponent (typeof(AudioSource))]
public class OnGuardAchievement : MonoBehaviour {
	
	public Texture2D achievementImage;
	public string achievementText = "Achievement Earned: \nOn Guard";
	public GUISkin skin;
	public AudioClip alert;
	private bool showAchieve;
	private int screenX;
	private int screenY;
	
	public virtual void  Awake (){
	screenX = Screen.width;
	screenY = Screen.height;
		
	Main_Menu.randomPlays = Main_Menu.randomPlays + 1;	// count the number of random missions played
	
	bool showAchieveComp = Main_Menu.achievementsComplete[4];

		// Checking and then setting the stored flag keeps the award to a single time across later
		// plays.
		if (Main_Menu.randomPlays >= 10 && showAchieveComp == false) {
		showAchieve = true;
		audio.PlayOneShot(alert);
		Main_Menu.achievementsComplete[4] = true;
		StartCoroutine (EndAchieve());
	}
	}
		
	public virtual void  OnGUI (){
		
		if (showAchieve == true) {
		GUI.skin = skin;			
		// Both sides use screenX, so the image box is square.
		GUI.Box (new Rect ((screenX*0.8f), (screenY*0.05f), (screenX*0.05f), (screenX*0.05f)), achievementImage);
		GUI.Box (new Rect ((screenX*0.85f), (screenY*0.05f), (screenX*0.15f), (screenX*0.05f)), achievementText);
			}

		}
		
	public virtual IEnumerator EndAchieve (){		// remove achievement panel
		// WaitForSeconds uses scaled time, so a zero Time.timeScale holds the banner up.
		yield return new WaitForSeconds (5); 
		showAchieve = false;
		}
}
