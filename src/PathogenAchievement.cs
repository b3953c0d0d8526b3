 using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[RequireComponent (typeof(AudioSource))]
public class PathogenAchievement : MonoBehaviour {
	
	public Texture2D[] achievementImages;			// Array of texture achievements
	private Array achievementTexts = new Array(new object[]{"Achievement Earned: \nImmune System Soldier","Achievement Earned: \nImmune System General"});
	private bool showAchieve1;						// show/hide the first achievement
	private bool showAchieve2;						// show/hide the second achievement
	public GUISkin skin;
	public AudioClip alert;				// sound played when achievement appears
	/// <summary>
	/// Positions use the screen size taken when the component wakes.
	/// </summary>
	private int screenX;
	private int screenY;
	
	public virtual void  Awake (){
	screenX = Screen.width;
	screenY = Screen.height;
	// Each wake counts one more destroyed pathogen in the shared total.
	Main_Menu.pathogensDestroyed = Main_Menu.pathogensDestroyed + 1;	// add one to the count of enemies destroyed
	// Both flags are read before either check, so a single wake can unlock both achievements.
	bool showAchieve1Comp = Main_Menu.achievementsComplete[0];
	bool showAchieve2Comp = Main_Menu.achievementsComplete[1];

	
	// check if the enemies destroyed is at least 50 and also that first achievement hasn't been done yet
	
	if ((Main_Menu.pathogensDestroyed >= 50) && (showAchieve1Comp == false)) {
	
		showAchieve1 = true;
		audio.PlayOneShot(alert);
		Main_Menu.achievementsComplete[0] = true;
		StartCoroutine (EndAchieve());
		
		}
		
		// second achievement
		
	if ((Main_Menu.pathogensDestroyed >= 200) && (showAchieve2Comp == false)) {
	
		showAchieve2 = true;
		audio.PlayOneShot(alert);
		Main_Menu.achievementsComplete[1] = true;
		StartCoroutine (EndAchieve());
		
		}
		
		}
		
	public virtual void  OnGUI (){
		// display achievement
			
		GUI.skin = skin;			
		
		if (showAchieve1 == true) {
		// Height uses screenX so the image box stays square. Index 0 of the images and texts
		// belongs to the first achievement.
		GUI.Box (new Rect ((screenX*0.8f), (screenY*0.05f), (screenX*0.05f), (screenX*0.05f)), achievementImages[0]);
		GUI.Box (new Rect ((screenX*0.85f), (screenY*0.05f), (screenX*0.15f), (screenX*0.05f)), (string)achievementTexts[ 0]);
			}
			
		if (showAchieve2 == true) {
		GUI.Box (new Rect ((screenX*0.8f), (screenY*0.05f), (screenX*0.05f), (screenX*0.05f)), achievementImages[1]);
		GUI.Box (new Rect ((screenX*0.85f), (screenY*0.05f), (screenX*0.15f), (screenX*0.05f)), (string)achievementTexts[1]);
			}
		}
		
	public virtual IEnumerator  EndAchieve (){
		// Both panels hide together after 5 seconds of scaled time, whichever one was shown.
		yield return new WaitForSeconds (5); 
		
		showAchieve1 = false;
		showAchieve2 = false;
		}
}
