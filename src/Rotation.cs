/*
 * Spins the object about its local Y axis by ey degrees every physics step.
 */
using UnityEngine;
[System.Serializable]
public class Rotation : MonoBehaviour {
public float ey;
void FixedUpdate () {
transform.Rotate (0, ey, 0);
}
}
