/*
 * Whatever collider enters this trigger is destroyed, with no tag check, and this object is
 * replaced by newPrefab at its own position and rotation.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ReplaceOnCollisionTrigger : MonoBehaviour
{
    public Transform newPrefab;

    public void OnTriggerEnter(Collider other)
    {
        UnityEngine.Object.Destroy(other.gameObject);
        UnityEngine.Object.Instantiate(this.newPrefab, this.transform.position, this.transform.rotation);
        UnityEngine.Object.Destroy(this.gameObject);
    }

    public void Main()
    {
    }
}
