/*
 * Plays a random clip from music on start. Each time playback stops, it starts a coroutine that
 * waits delay seconds and plays a different random clip. playNext keeps Update from starting
 * another coroutine while one is pending. Volume follows Main_Menu.musicVolume every frame, and
 * loading the "Main Menu" scene destroys a new instance if another Music already exists.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
[RequireComponent (typeof(AudioSource) ) ]
public class Music : MonoBehaviour {
public AudioClip[] music;
private int prevTrack;
private int nextTrack;
private bool playNext;
public float delay;
private bool firstPlay;
 private bool isNew;
	public Music() {
firstPlay = true;
isNew = true;
 }
 public void Start ()  {
if( firstPlay ){
nextTrack = Random.Range( 0, music.Length );
audio.clip = music[ nextTrack ];
audio.Play();
prevTrack = nextTrack;
playNext = false;
firstPlay = false;
}
}
 public void Update ()  {
if( audio.isPlaying == false && playNext == false ){
StartCoroutine(NextTrack());
playNext = true;
}
if( audio.volume != Main_Menu.musicVolume ){
audio.volume = Main_Menu.musicVolume;
}
}
 public void OnLevelWasLoaded ()  {
if( Application.loadedLevelName == "Main Menu" ) {
if(  isNew && FindObjectsOfType( typeof(Music) ).Length > 1 ) {
Destroy (gameObject);
}
} else{
// Marks this instance as having lived through another level, which exempts it from the duplicate
// check in the menu.
isNew = false;
}
}
 public IEnumerator NextTrack ()  {
 audio.Pause();
// Rerolls until the pick differs from the track just played; a single track plays again.
while ( nextTrack == prevTrack && music.Length > 1 ) {
nextTrack = Random.Range( 0, music.Length );
 }
 yield return new WaitForSeconds( delay );
audio.clip = music[ nextTrack ];
 audio.Play();
prevTrack = nextTrack;
playNext = false;
}
}
