 using UnityEngine;

public class Scroll : MonoBehaviour {			// scroll credits
	
	public float spd;
	
	
	
	public virtual void  Update (){		// move credits along the y axis
	Vector3 position = transform.position;
	// spd is in thousandths of a unit per second; spd 50 moves 0.05 units per second.
	position.y = transform.position.y + spd/1000 * Time.deltaTime;
	transform.position = position;
	}
}
