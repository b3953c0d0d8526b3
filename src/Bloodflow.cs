/*
 * Moves the object along its local z axis by FlowRate each physics step.
 */
using UnityEngine;
[System.Serializable]
public class Bloodflow : MonoBehaviour {
public float FlowRate;
void FixedUpdate () {
transform.Translate (0, 0, FlowRate);
}
}
