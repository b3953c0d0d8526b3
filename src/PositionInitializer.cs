/*
 * On Awake, places the object at (posX, posY, 0), replacing its earlier position entirely.
 */
using UnityEngine;
[System.Serializable]
public class PositionInitializer : MonoBehaviour {
public float posX;
public float posY;
 public void Awake (){
transform.position = new Vector3( posX, transform.position.y, transform.position.z );
transform.position = new Vector3( transform.position.x, posY, transform.position.z );
transform.position = new Vector3( transform.position.x, transform.position.y, 0 );
}
}
