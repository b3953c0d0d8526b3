using UnityEngine;

public class DelayedReplacer : MonoBehaviour {

	public Transform newPrefab; // New prefab to spawn.
	public float timeOut; // How long the bullet lasts once it hit wall.


	void OnTriggerEnter (Collider other)
	{
		Destroy(other.gameObject); // destroys other object.

		// The new object spawns here only after timeOut seconds, as this object is removed.
		Invoke ("DestroyNow", timeOut);
	}

	void DestroyNow () // Destorys the game object.
	{
		Instantiate (newPrefab, transform.position, transform.rotation); // spawns the new object.
		
		Destroy (gameObject);
	}
}
