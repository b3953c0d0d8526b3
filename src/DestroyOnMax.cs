/*
 * Each frame, counts objects tagged enemyTag and, once the count reaches enemyMax, swaps this
 * object for newPrefab.
 */
using UnityEngine;

[System.Serializable]
public class DestroyOnMax : MonoBehaviour {

   public string enemyTag;
   public int enemyMax;
   public Transform newPrefab;

   public void  Update ()
   {
      int enemyCount = 0;
      GameObject[] enemies = GameObject.FindGameObjectsWithTag(enemyTag);

      foreach(GameObject enemy in enemies) {
         enemyCount++;
      }
      // Inclusive: enemyMax 3 fires when three exist.
      if(enemyCount >= enemyMax) {
         Instantiate (newPrefab, transform.position, transform.rotation);

         Destroy (gameObject); //time to destroy the enemy
      }
   }
}
