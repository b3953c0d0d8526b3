 /*
  * Moves a CharacterController-driven object each frame from input axes. It keeps a separate speed
  * for forward, sideways and vertical motion that grows by acceleration up to maxSpd and shrinks
  * by friction when its axis is idle. It then turns the object about its up axis from the Turning
  * axis, scaled by a sensitivity read once from Main_Menu.
  */
 using UnityEngine;

[RequireComponent (typeof(CharacterController))]
public class NewMovement2 : MonoBehaviour {

	public float verticalSpd = 0f;
	public float horizontalSpd = 0f;
	public float depthSpd = 0f;
	private float turnSensitivity = 1f;
	public float acceleration;
	public float maxSpd;
	public float friction;
	
	private Vector3 moveDirection = Vector3.zero;
	
	public virtual void Awake () {
		// Read only at wake, so later changes to Main_Menu.turnSpeed do not reach this instance.
		turnSensitivity = Main_Menu.turnSpeed;
	
	}
	
	public virtual void Update () {
		moveDirection = Vector3.zero;
		
		// Speeds change per frame, not per second. With acceleration 0.5 and maxSpd 3, the cap is
		// reached after 6 frames. With the axis idle, speed -0.3 and friction 0.5 give 0, not a
		// sign flip.
		if( Input.GetAxis ("Vertical") > 0) {	//Keyboard was pressed forward
				verticalSpd = Mathf.Min(verticalSpd + acceleration, maxSpd);
				} else if ( Input.GetAxis ("Vertical") < 0) { // backwards
						verticalSpd = Mathf.Max(verticalSpd - acceleration, -maxSpd);
						} else {
							//Decelerate
							verticalSpd = Mathf.Sign(verticalSpd) * Mathf.Max (Mathf.Abs(verticalSpd) - friction, 0);
						}
						
		
		if( Input.GetAxis ("Horizontal") > 0) {	//Keyboard was pressed to the right
				horizontalSpd = Mathf.Min(horizontalSpd + acceleration, maxSpd);
				} else if ( Input.GetAxis ("Horizontal") < 0) { // left
						horizontalSpd = Mathf.Max(horizontalSpd - acceleration, -maxSpd);
						} else {
							//Decelerate
							horizontalSpd = Mathf.Sign(horizontalSpd) * Mathf.Max (Mathf.Abs(horizontalSpd) - friction, 0);
						}
						
		if( Input.GetAxis ("Depth") > 0) {	//Keyboard was pressed UP
				depthSpd = Mathf.Min(depthSpd + acceleration, maxSpd);
				} else if ( Input.GetAxis ("Depth") < 0) { // DOWN
						depthSpd = Mathf.Max(depthSpd - acceleration, -maxSpd);
						} else {
							//Decelerate
							depthSpd = Mathf.Sign(depthSpd) * Mathf.Max (Mathf.Abs(depthSpd) - friction, 0);
						}	

	// Time.deltaTime turns speeds into units per second along the object's own axes, so motion
	// follows its rotation.
	moveDirection += transform.forward * Time.deltaTime * verticalSpd;
	moveDirection += transform.right * Time.deltaTime * horizontalSpd;
	moveDirection += transform.up * Time.deltaTime * depthSpd;
	
  
  	CharacterController controller = (CharacterController) GetComponent (typeof(CharacterController));   
  	controller.Move(moveDirection); 
  	
  	// Turning
  	 float turningSpeed = Input.GetAxis ("Turning") * turnSensitivity * 45 *Time.deltaTime;


	    // Post-multiplying rotates about the local up axis. At full axis input and sensitivity 1
	    // this is 45 degrees per second.
	    transform.rotation = transform.rotation * Quaternion.AngleAxis (turningSpeed, Vector3.up);     
		
		
		
}
}
