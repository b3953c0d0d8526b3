/*
 * Resolves a trigger contact by the other object's tag. This object is always destroyed; unless
 * the other is tagged "Indestructable", the other is destroyed too and replaced by a prefab chosen
 * from its tag.
 */
using UnityEngine;

[System.Serializable]
public class ContactResponder : MonoBehaviour {

   public Transform newPrefab;
   public Transform defeatPrefab;
   public Transform bacteriumPrefab;

   public void OnTriggerEnter (Collider other)
   {
      if(other.gameObject.tag == "Indestructable") {
         Destroy(gameObject);
      } else if(other.gameObject.tag == "Player") {
         Destroy(other.gameObject);
         Destroy(gameObject);
         // Spawns at the destroyed player's pose; Destroy is deferred to frame end, so its
         // transform is still readable.
         Instantiate (newPrefab, other.transform.position, other.transform.rotation);
         Instantiate (defeatPrefab, other.transform.position, other.transform.rotation);
      } else if(other.gameObject.tag == "Bacterium") {
         Destroy(other.gameObject);
         Instantiate (bacteriumPrefab, other.transform.position, other.transform.rotation);
         Destroy(gameObject);
      } else {
         Destroy(other.gameObject);
         Instantiate (newPrefab, other.transform.position, other.transform.rotation);
         Destroy(gameObject);
      }
   }
}
