/*
 * The Jump button flips both cameras' enabled flags, so if one starts on and the other off, each
 * press swaps the active view.
 */
using UnityEngine;
[System.Serializable]
public class CameraChanging : MonoBehaviour {
public GameObject camera1;
public GameObject camera2;
public void Update (){
if(Input.GetButtonDown("Jump")) {
camera1.camera .enabled = !camera1.camera .enabled;
camera2.camera .enabled = !camera2.camera .enabled;
}
}
}
