 using UnityEngine;

/// <summary>
/// Shows how many objects carrying any of the tags exist, as a fraction of max.
/// </summary>
public class ObjectiveProgressBar : MonoBehaviour {

	public Texture2D emptyTexture;
	public Texture2D emptyEnd1;
	public Texture2D emptyEnd2;
	public Texture2D fillTexture;
	public Texture2D fillEnd1;
	public Texture2D fillEnd2;
	public string[] tags;
	public float max;
	private float oldVal;
	private int step;
	float displayValue;
	private int screenX;
	private int screenY;
	
	public virtual void  OnGUI (){
		
		float value = 0f;
		
		for (int i = 0; i < (tags.Length); i++) {						// page through each tag
		for (int j = 0; j < (GameObject.FindGameObjectsWithTag(tags[i])).Length; j++) {		// count all game objects with each tag
				value = value + 1;						// add them all into one big value					
				if (value > max) value = max;				// ensure don't go over max
			  }
		}	
		
		
		// Lerp moves the drawn value toward the new count over 11 frames. oldVal 10, value 0 and step
		// 3 give displayValue 7.
		if (value != oldVal) {						//  Create smooth animation going from health bar1 to health bar 2
		
			displayValue = Mathf.Lerp(oldVal, value, step * 0.1f);
			step++;
			if (step > 10) {
				oldVal = value;
				step = 0;
				}
				
			}
		
		
		// max 10 and displayValue 7 give 0.7, a fill of 0.49 of the screen width.
		float updateVal = displayValue/max;						// set decimal between 0 and 1		
		
	
		float speedBarLength = screenX*0.7f*updateVal;					// set relative distance


		// display box and actual health bar between the two ends
		
		GUI.DrawTexture(new Rect(screenX*0.15f, screenY*0.7f, screenX*0.7f, screenY*0.08f), emptyTexture);
		GUI.DrawTexture(new Rect(screenX*0.1f, screenY*0.7f, screenX*0.05f, screenY*0.08f), emptyEnd1);
		GUI.DrawTexture(new Rect(screenX*0.85f, screenY*0.7f, screenX*0.05f, screenY*0.08f), emptyEnd2);
		if (updateVal > 0) {
			GUI.DrawTexture(new Rect(screenX*0.15f, screenY*0.7f, speedBarLength, screenY*0.08f), fillTexture);
			GUI.DrawTexture(new Rect(screenX*0.1f, screenY*0.7f, screenX*0.05f, screenY*0.08f), fillEnd1);
			// The right cap sits at the end of the fill.
			GUI.DrawTexture(new Rect(speedBarLength+screenX*0.15f, screenY*0.7f, screenX*0.05f, screenY*0.08f), fillEnd2);
			}
			
		}
		
		
	public virtual void Main () {
	screenX = Screen.width;
	screenY = Screen.height;
}
}
