/*
 * Each LateUpdate, after targets have moved, it eases the camera's yaw and height toward the
 * target's. It then places the camera distance units behind the target along that eased yaw and
 * aims it at the target.
 */
using UnityEngine;
using Boo;
using UnityScript;
using UnityScript.Lang;
using System;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow  : MonoBehaviour {
	
public Transform target;
public float distance;
public float height;
public float heightDamping;
public float rotationDamping;

public SmoothFollow ()
{
    distance = 10.0f;
    height = 5.0f;
    heightDamping = 2.0f;
    rotationDamping = 3.0f;
}

public virtual void LateUpdate ()
{
    // With no target assigned, it falls back to the object tagged "Player" and keeps it.
    if(!target)
    {
        target = GameObject.FindGameObjectWithTag("Player").transform;
    }
    float wantedRotationAngle = target.eulerAngles.y;
    float wantedHeight = target.position.y + height;
    float currentRotationAngle = this.transform.eulerAngles.y;
    float currentHeight = this.transform.position.y;
    // LerpAngle takes the short way across the 0/360 wrap. With rotationDamping 3 at 60 fps, each
    // frame closes about 5% of the remaining gap.
    currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping*Time.deltaTime);
    currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping*Time.deltaTime);
    Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
    // Only yaw is used here, so the offset is flat. Pitch and roll of the target do not tilt the
    // camera's offset.
    this.transform.position = target.position;
    this.transform.position -= currentRotation*Vector3.forward*distance;
    Vector3 position = this.transform.position;
    // The height comes from the eased value, not the target's, so vertical motion lags behind
    // horizontal.
    position.y = currentHeight;
    this.transform.position = position;
    // Aiming last makes the camera face the target from its final position.
    this.transform.LookAt(target);
}

public virtual void Main ()
{
}
}
