/*
 * Chases the nearest object whose tag depends on Main_Menu.randomEnemy. A value of 1 selects
 * targetTag, 2 selects targetTag2, and any other value keeps the previous choice. On any trigger
 * contact, it destroys the entering object, spawns newPrefab at its pose and cross-fades
 * animationName.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent (typeof(CharacterController) ) ]
public class RandomEnemyChasing : MonoBehaviour {
public float spd;
private string currentTarget;
public string targetTag;
public string targetTag2;
public Transform newPrefab;
GameObject targetObj;
public string animationName;
public RandomEnemyChasing() {
// This tag is used until randomEnemy is 1 or 2.
currentTarget = "Infected Cell";
}
void  Update ()  {
GameObject[] targets;
int nearestDist = 1000000000;
if( Main_Menu.randomEnemy == 1 ) {
currentTarget = targetTag;
}
else if( Main_Menu.randomEnemy == 2 ) {
currentTarget = targetTag2;
}
 targets = GameObject.FindGameObjectsWithTag( currentTarget );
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
  // There is no tag check, so any entering collider is consumed. Destroy waits until the frame
  // ends, so its transform still positions the spawn.
  Destroy( other.gameObject );
 Instantiate( newPrefab, other.transform.position, other.transform.rotation );
  transform.animation.CrossFade( animationName );
}
}
