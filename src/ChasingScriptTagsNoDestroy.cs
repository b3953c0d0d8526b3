/*
 * Chases the nearest object tagged targetTag while always facing it, but stops moving once within
 * minDist of it. Contact destroys nothing.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent (typeof(CharacterController) ) ]
public class ChasingScriptTagsNoDestroy : MonoBehaviour {
public float spd;
public string targetTag;
public float minDist;
GameObject targetObj;
float deltaX;
float deltaY;
float deltaZ;
void  Update ()  {
GameObject[] targets;
int nearestDist = 1000000000;
 targets = GameObject.FindGameObjectsWithTag( targetTag );
for (int i = 0; i < targets.Length; i ++){
// Unity reports a destroyed object as null, which forces a new pick. A held target persists
// through frames where no tagged object exists.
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
 deltaX = Mathf.Abs( transform.position.x - targetObj.transform.position.x );
 deltaY = Mathf.Abs( transform.position.y - targetObj.transform.position.y );
 deltaZ = Mathf.Abs( transform.position.z - targetObj.transform.position.z );
var chasingSpd = targetObj.transform.position - transform.position;
chasingSpd.Normalize();
transform.LookAt( targetObj.transform );
CharacterController characterController = (CharacterController) GetComponent( typeof( CharacterController ) );
// Summing the squared axis deltas and taking the root gives the straight-line distance. For
// example, deltas 3, 4 and 0 give 5, so with minDist 5 the chaser halts.
if (Mathf.Sqrt(Mathf.Pow(deltaX,2) + Mathf.Pow(deltaY,2) +  Mathf.Pow(deltaZ,2)) >= minDist){ characterController.Move(chasingSpd*spd*Time.deltaTime);
}
}
}
}
