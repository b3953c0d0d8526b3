/*
 * Each frame, moves straight away from target through the CharacterController at spd units per
 * second, which defaults to 2.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent (typeof(CharacterController) ) ]
public class FleeingScript : MonoBehaviour {
public float spd;
public Transform target;
public FleeingScript() {
spd = 2.0f;
}
void  Update ()  {
var fleeingSpd = target.position - transform.position;
fleeingSpd.Normalize();
CharacterController characterController = (CharacterController) GetComponent( typeof( CharacterController ) );
characterController.Move(-(fleeingSpd*spd*Time.deltaTime));
}
}
