/*
 * Replaces this object with newPrefab on trigger contact while fewer than enemyMax objects carry
 * enemyTag and the other lacks friendTag.
 */
using UnityEngine;

[System.Serializable]
public class DestroyCreate2 : MonoBehaviour
{
   public Transform newPrefab;
   public string enemyTag;
   public int enemyMax;
   public string friendTag;

   public void  OnTriggerEnter (Collider collision)
   {
      int enemyCount = 0;
      GameObject[] enemies = GameObject.FindGameObjectsWithTag(enemyTag);

      foreach(GameObject enemy in enemies) {
         enemyCount++;
      }
      // E.g. enemyMax 5 with 5 tagged: nothing happens.
      if(enemyCount < enemyMax && collision.gameObject.tag != friendTag) {
         Instantiate (newPrefab, transform.position, transform.rotation);

         Destroy (gameObject);
      }
   }
}
