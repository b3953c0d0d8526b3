/*
 * Drives a CharacterController each physics step, turning its local axes into a world-space
 * velocity while grounded and adding gravity every step.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

// <summary>
// FPS walker.
// Simple walker controller that moves the controller
// according to the direction the object is facing.
// </summary>
[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker  : MonoBehaviour {
	
public float speed;
public float jumpSpeed;
public float gravity;
private Vector3 moveDirection;
private bool grounded;

public FPSWalker ()
{
    speed = 6.0f;
    jumpSpeed = 8.0f;
    gravity = 20.0f;
    moveDirection = Vector3.zero;
}

public virtual void FixedUpdate ()
{
    // Input is read only while grounded, so in the air the last horizontal velocity carries on and
    // steering is ignored.
    if(grounded)
    {
        float horizontal = Input.GetAxis("Horizontal");
        float vertical = Input.GetAxis("Vertical");
        moveDirection = new Vector3(horizontal, 0, vertical);
        moveDirection = this.transform.TransformDirection(moveDirection);
        // Diagonal input is not normalised, so full Horizontal and Vertical gives about 1.41 times
        // speed.
        moveDirection *= speed;
        if(Input.GetButton("Jump"))
        {
            // With jumpSpeed 8 and gravity 20, upward speed reaches zero after 0.4 seconds.
            moveDirection.y = jumpSpeed;
        }
        else
        {
        }
    }
    else
    {
    }
    // In FixedUpdate Time.deltaTime is the fixed step, so at 0.02 s each step removes 0.4 from y.
    moveDirection.y -= gravity*Time.deltaTime;
    CharacterController characterController = (CharacterController)this.GetComponent(typeof(CharacterController));
    CollisionFlags flags = characterController.Move(moveDirection*Time.deltaTime);
    // grounded defaults to false, so the first steps only fall until a Move reports contact below.
    grounded = (flags & CollisionFlags.Below) != 0;
}

public virtual void Main ()
{
}
}
