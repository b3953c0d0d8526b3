/*
 * Homes in on the nearest targetTag object each frame. On any trigger contact, it destroys
 * whatever touched it, spawns newPrefab in that object's place and then destroys itself.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent (typeof(CharacterController) ) ]
public class ChasingScriptTagsSelfDestroy : MonoBehaviour {
public float spd;
public string targetTag;
public Transform newPrefab;
GameObject targetObj;
void  Update ()  {
GameObject[] targets;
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
 // There is no tag check here, so any collider entering the trigger is removed, not just targets.
 Destroy( other.gameObject );
 // other.transform is still valid because Destroy takes effect only after the current frame's
 // updates.
 Instantiate( newPrefab, other.transform.position, other.transform.rotation );
 Destroy( gameObject );
}
}
