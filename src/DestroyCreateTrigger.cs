/*
 * Any trigger entry spawns explosionPrefab at this object's pose and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class DestroyCreateTrigger : MonoBehaviour {

   public Transform explosionPrefab;

   public void  OnTriggerEnter (Collider other)
   {
      Instantiate (explosionPrefab, transform.position, transform.rotation);
      Destroy (gameObject);
   }
}
