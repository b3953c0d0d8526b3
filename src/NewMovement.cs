/*
 * Each frame, plays an animation named in the inspector for each held movement key.
 */
using UnityEngine;

[System.Serializable]
public class NewMovement : MonoBehaviour {

	//Properties
public string ForwardAnimation;
public string BackwardAnimation;
public string RightAnimation;
public string LeftAnimation;
public string UpAnimation;
public string DownAnimation;

	//Fetches input and plays the animation that corresponds to it

	public NewMovement() {
		
	}

	/// <summary>
	/// Keys are checked independently. With several held, each matching Play call runs in this
	/// order, so the later one in the list is left playing.
	/// </summary>
	public void Update() {
		if (Input.GetKey ("w"))
			animation.Play (ForwardAnimation);
		if (Input.GetKey ("s"))
			animation.Play (BackwardAnimation);
		if (Input.GetKey ("a"))
			animation.Play (LeftAnimation);
		if (Input.GetKey ("d"))
			animation.Play (RightAnimation);
		if (Input.GetKey ("z"))
			animation.Play (UpAnimation);
		if (Input.GetKey ("x"))
			animation.Play (DownAnimation);
	}

void  Main (){
}
}
