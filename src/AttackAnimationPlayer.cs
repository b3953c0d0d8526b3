/*
 * Each frame, plays the named animation whenever the "Attacking" clip is not playing.
 */
using UnityEngine;
[System.Serializable]
public class AttackAnimationPlayer : MonoBehaviour {
public string animationName;
void  Update ()  {
if( transform.animation.IsPlaying ( "Attacking" ) == false){
 transform.animation.Play( animationName );
}
}
}
