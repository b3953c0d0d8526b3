/*
 * Each frame, turns to face a fixed target and moves toward it through the CharacterController at
 * spd units per second along the normalized direction.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent (typeof(CharacterController) ) ]
public class ChasingScript : MonoBehaviour {
public float spd;
public Transform chasingTarget;
void  Update ()  {
var chasingSpd = chasingTarget.transform.position - transform.position;
chasingSpd.Normalize();
 transform.LookAt( chasingTarget.transform );
CharacterController characterController = (CharacterController) GetComponent( typeof( CharacterController ) );
characterController.Move(chasingSpd*spd*Time.deltaTime);
}
}
