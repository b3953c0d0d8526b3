/*
 * Switches the game window to fullscreen when the component starts.
 */
using UnityEngine;

[System.Serializable]
public class Make_Fullscreen : MonoBehaviour {

	public Make_Fullscreen() {
	}

public void Start() {
	Screen.fullScreen = true;
}

void  Main (){
}
}
