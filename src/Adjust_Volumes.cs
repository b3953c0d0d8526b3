/*
 * Sets every AudioSource in the scene to the effects volume on start, then gives this object's own
 * source the music volume instead.
 */
using UnityEngine;
[System.Serializable]
public class Adjust_Volumes : MonoBehaviour {
 public void Start (){
AudioSource[] audios = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
foreach( AudioSource audioSource in audios ) {
audioSource.volume = Main_Menu.soundFXVolume; 
}
audio.volume = Main_Menu.musicVolume;
}
}
