/*
 * When this object's CharacterController hits a Player-tagged object while moving, spawns
 * explosionPrefab and destroys this object.
 */
using UnityEngine;

[System.Serializable]
public class DestroyCreateCharacter : MonoBehaviour {

   public Transform explosionPrefab;

   public void  OnControllerColliderHit (ControllerColliderHit hit)
   {
      if (hit.gameObject.tag == "Player") {
         Instantiate (explosionPrefab, transform.position, transform.rotation);
         Destroy (gameObject);
      }
   }
}
