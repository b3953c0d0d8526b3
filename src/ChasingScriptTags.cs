/*
 * Steers a CharacterController toward the nearest object tagged targetTag, scanning again every
 * frame. When such an object enters its trigger, it replaces that object with newPrefab and
 * cross-fades an animation.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent (typeof(CharacterController) ) ]
public class ChasingScriptTags : MonoBehaviour {
public float spd;
public string targetTag;
public Transform newPrefab;
GameObject targetObj;
public string animationName;
void  Update ()  {
GameObject[] targets;
// Reset every frame, so when a target is already held, the first tagged object always beats this
// sentinel and replaces it before closer ones are checked.
int nearestDist = 1000000000;
 targets = GameObject.FindGameObjectsWithTag( targetTag );
for (int i = 0; i < targets.Length; i ++){
if(  targetObj == null ){
targetObj = targets[ i ];
nearestDist = (int)( transform.position - targetObj.transform.position ).magnitude;
} else {
var a  =  ( transform.position - targets[ i ].transform.position ).magnitude;
if( a < nearestDist ){
targetObj = targets[ i ];
nearestDist = (int)( transform.position - targets[ i ].transform.position ).magnitude;
}
}
}
if( targetObj != null ){
var chasingSpd = targetObj.transform.position - transform.position;
chasingSpd.Normalize();
transform.LookAt( targetObj.transform );
CharacterController characterController = (CharacterController) GetComponent( typeof( CharacterController ) );
characterController.Move(chasingSpd*spd*Time.deltaTime);
}
}
void OnTriggerEnter ( Collider other  )  {
if( other.gameObject.tag == targetTag ){
  // Destroy takes effect only after the current frame's updates, so the transform is still
  // readable for the spawn below.
  Destroy( other.gameObject );
 Instantiate( newPrefab, other.transform.position, other.transform.rotation );
  transform.animation.CrossFade( animationName );
}
}
}
