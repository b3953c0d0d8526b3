using UnityEngine;

public class EnemySpawnLimiter : MonoBehaviour {
	
	public Transform newPrefab; // New prefab to spawn.
	public string enemyTag; // Tag of the unit to count.
	public int enemyMax; // Number of total units.
	public string friendTag; // Tag of the friendly unit.

	
	void OnTriggerEnter (Collider other)
	{
		int enemyCount = 0; // Zero for now.
		foreach(GameObject tempObject in GameObject.FindGameObjectsWithTag(enemyTag)) 
		{
		     enemyCount++; // adds up all the units of that tag existing.
		}
		
		// Once enemyMax or more objects carry enemyTag, the hit object is left alone. With
		// enemyMax at zero or below, nothing is ever replaced.
		if(enemyCount < enemyMax)
		{
			// Checks for collision to not destroy.
			if (other.gameObject.tag == "Indestructable")
			{
				// nothing.
			}
			
			else if (other.gameObject.tag == gameObject.tag || other.gameObject.tag == friendTag)
			{
				Physics.IgnoreCollision(gameObject.collider, other.collider);
			}
			
			else
			{	
				//starts destroy
				Destroy (other.gameObject); // destroys other object.
				
				// Spawns where the hit object stood, not where this object is.
				Instantiate (newPrefab, other.transform.position, other.transform.rotation); // spawns the new object.
			}
		}
		
		Destroy (gameObject); // either way it destroys this object.
		}
}
