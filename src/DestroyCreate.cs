/*
 * Any trigger contact spawns explosionPrefab at this object's pose, then destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class DestroyCreate : MonoBehaviour {

   public Transform explosionPrefab;

   public void  OnTriggerEnter (Collider collision)
   {
      Instantiate (explosionPrefab, transform.position, transform.rotation);
      Destroy (gameObject);
   }
}
