using UnityEngine;

[System.Serializable]
public class ContactSpawnLimiter : MonoBehaviour
{
   public Transform newPrefab;
   public string limitTag; //objects with the limitTag are counted, to be below the enemyLimit
   public int enemyLimit;
   public string indestructableTag;
   public string friendTag;
   public Transform defeatPrefab;

   public void  OnTriggerEnter (Collider other)
   {
      int count = 0;
      GameObject[] enemies = GameObject.FindGameObjectsWithTag(limitTag);
      foreach(GameObject enemy in enemies)
         count++;
      // Spawns only while fewer than enemyLimit limitTag objects exist and the other object's tag
      // differs. With enemyLimit 3 and three tagged objects, nothing spawns.
      if (count < enemyLimit && other.gameObject.tag != gameObject.tag) {
         if (other.gameObject.tag != indestructableTag && other.gameObject.tag != friendTag) {
            if (other.gameObject.tag == "Player") {
            //finish Life
               Destroy(other.gameObject);
               Instantiate (newPrefab, other.transform.position, other.transform.rotation);
               Instantiate (defeatPrefab, other.transform.position, other.transform.rotation);
            } else {//everything except player, exept friend und exept indestructable tagged
               Destroy(other.gameObject);//destroy what ever it is
               Instantiate (newPrefab, other.transform.position, other.transform.rotation);
            }
         }
      }
      // This runs even when the cap, a shared tag, a friend or an indestructable blocks the spawn.
      Destroy(gameObject);//destroy bacterium either way
   }
}
