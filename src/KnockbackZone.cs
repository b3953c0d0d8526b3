/*
 * Pushes a tagged object away from this zone's centre when it enters, by adding speed to its
 * NewMovement2 component. The component's speed fields are read and written by name at run time.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityRuntimeServices = UnityScript.Lang.UnityRuntimeServices;

[Serializable]
public class KnockbackZone : MonoBehaviour
{
	public string targetTag;

	public float force;

	public KnockbackZone()
	{
		targetTag = "Player";
	}

	public virtual void OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == targetTag)
		{
			Component movement = hit.gameObject.GetComponent("NewMovement2");
			Vector3 direction = hit.transform.position - transform.position;
			direction = direction.normalized;
			// Turns the push direction into the hit object's local axes, so the speed fields
			// receive local components.
			direction = hit.transform.InverseTransformDirection(direction);
			// Local z feeds verticalSpd, x feeds horizontalSpd and y feeds depthSpd; example: a
			// push along the object's own forward axis adds the whole force to verticalSpd.
			RuntimeServices.SetProperty(movement, "verticalSpd", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(movement, "verticalSpd"), direction.z * force));
			RuntimeServices.SetProperty(movement, "horizontalSpd", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(movement, "horizontalSpd"), direction.x * force));
			RuntimeServices.SetProperty(movement, "depthSpd", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(movement, "depthSpd"), direction.y * force));
		}
	}

	public virtual void Main()
	{
	}
}
