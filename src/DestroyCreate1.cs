/*
 * Explodes and removes this object on trigger contact unless the other's tag is in friendTags.
 */
using UnityEngine;

[System.Serializable]
public class DestroyCreate1 : MonoBehaviour {

   public Transform explosionPrefab;
   public string[] friendTags;
   private bool friend = false;

   public void  OnTriggerEnter (Collider collision)
   {
      // Reset per call so an earlier friendly contact doesn't carry over.
      friend = false;
      foreach (string str in friendTags) {
         if (collision.gameObject.tag == str) {
            friend = true;
         }
      }
      if (!friend) {
         Instantiate (explosionPrefab, transform.position, transform.rotation);
         Destroy (gameObject);
      }
   }
}
