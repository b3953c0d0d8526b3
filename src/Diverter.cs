/*
 * Turns an entering object tagged targetTag by one of three random yaw angles. Any other entering
 * collider destroys the diverter itself.
 */
using UnityEngine;
[System.Serializable]
public class Diverter : MonoBehaviour {
public int rotation1;
public int rotation2;
public int rotation3;
public string targetTag;
void OnTriggerEnter ( Collider other  )  {
if(other.gameObject.tag == targetTag){
// Random.value lies in [0, 1], so Ceil(value*3) gives 1, 2 or 3, and gives 0 only when value is
// exactly 0.
int t = (int)((Mathf.Ceil(Random.value*3)));
if( t == 1 ){
other.transform.Rotate (0, rotation1, 0);
}
else if( t == 2 ){
other.transform.Rotate (0, rotation2, 0);
}
else if( t == 3 ){
other.transform.Rotate (0, rotation3, 0);
}
else{
print ("Not an integer!" + t);
}
}
else{
Destroy(gameObject);
}
}
}
