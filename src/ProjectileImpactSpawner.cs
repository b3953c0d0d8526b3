using UnityEngine;

public class ProjectileImpactSpawner : MonoBehaviour {

	public Transform newPrefab; // New prefab to spawn.
	public Transform defeatPrefab; // Prefab spawned when the player is hit.
	public float TimeOut; // How long the object exists.


	/// <summary>
	/// New objects appear at this object's position and rotation, not at the hit object's.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Indestructable") // Is the object able to be destroyed?
		{
			Destroy (gameObject); // Destroy this object.
		}
		
		// Only for the player.
		else if (other.gameObject.tag == "Player")
		{
			Destroy (other.gameObject); // Destroys the player.
			
			// Turns the player into another object.
			Instantiate (newPrefab, transform.position, transform.rotation); // Spawns the new object.
			Instantiate (defeatPrefab, transform.position, transform.rotation); // Spawns the defeat object.
		}
		
		// Anybody that isn't the player.
		else
		{
			Destroy (other.gameObject); // Destroy the other object.
			
			// Turns the other object into another object.
			Instantiate (newPrefab, transform.position, transform.rotation); // Spawns the new object.
		}
		
		// Every hit that does not end this object schedules another removal after TimeOut seconds,
		// and the first one to run ends it.
		Invoke ("DestroyNow", TimeOut);
	}
	
	void DestroyNow () // Destorys the game object.
	{
		Destroy (gameObject);
	}
}
