/*
 * Turns to face the nearest object tagged targetTag each frame without moving. A held target
 * survives frames where no tagged object exists.
 */
using UnityEngine;
[System.Serializable]
public class LookAtTag : MonoBehaviour {
public string targetTag;
GameObject targetObj;
void  Update ()  {
GameObject[] targets;
// Reset every frame, so a held target is first replaced by the first tagged object found and then
// by closer ones.
int nearestDist = 1000000000;
 targets = GameObject.FindGameObjectsWithTag( targetTag );
for (int i = 0; i < targets.Length; i ++){
if(  targetObj == null ){
targetObj = targets[ i ];
nearestDist = (int)( transform.position - targetObj.transform.position ).magnitude;
}else{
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
}
}
}
