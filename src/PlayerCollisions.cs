/*
 * Reacts to trigger contacts by swapping tagged objects for prefabs. When a collider enters, its
 * tag is compared with tag1 to tag5 in order. On the first match the entering object is destroyed,
 * the paired prefab is spawned at its position and rotation, and, if animate is set, animationName
 * is cross-faded in over 0.1 seconds. Unmatched tags are ignored.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlayerCollisions : MonoBehaviour
{
    /// <summary>
    /// Each tagN is paired with prefabN, and a match replaces the entering object with that prefab.
    /// </summary>
    public string tag1;

    public string tag2;

    public string tag3;

    public string tag4;

    public string tag5;

    public Transform prefab1;

    public Transform prefab2;

    public Transform prefab3;

    public Transform prefab4;

    public Transform prefab5;

    public bool animate;

    public string animationName;

    public void OnTriggerEnter(Collider other)
    {
        // Because of the else-if chain, an object whose tag equals several tag fields only
        // triggers the earliest one and its prefab.
        if (other.gameObject.tag == this.tag1)
        {
            // Destroy is deferred to the end of the frame, so other.transform can still be read on
            // the next line.
            UnityEngine.Object.Destroy(other.gameObject);
            UnityEngine.Object.Instantiate(this.prefab1, other.transform.position, other.transform.rotation);
            // Animate true needs an Animation component on this object.
            if (this.animate)
            {
                this.animation.CrossFade(this.animationName, 0.1f);
            }
        }
        else if (other.gameObject.tag == this.tag2)
        {
            UnityEngine.Object.Destroy(other.gameObject);
            UnityEngine.Object.Instantiate(this.prefab2, other.transform.position, other.transform.rotation);
            if (this.animate)
            {
                this.animation.CrossFade(this.animationName, 0.1f);
            }
        }
        else if (other.gameObject.tag == this.tag3)
        {
            UnityEngine.Object.Destroy(other.gameObject);
            UnityEngine.Object.Instantiate(this.prefab3, other.transform.position, other.transform.rotation);
            if (this.animate)
            {
                this.animation.CrossFade(this.animationName, 0.1f);
            }
        }
        else if (other.gameObject.tag == this.tag4)
        {
            UnityEngine.Object.Destroy(other.gameObject);
            UnityEngine.Object.Instantiate(this.prefab4, other.transform.position, other.transform.rotation);
            if (this.animate)
            {
                this.animation.CrossFade(this.animationName, 0.1f);
            }
        }
        else if (other.gameObject.tag == this.tag5)
        {
            UnityEngine.Object.Destroy(other.gameObject);
            UnityEngine.Object.Instantiate(this.prefab5, other.transform.position, other.transform.rotation);
            if (this.animate)
            {
                this.animation.CrossFade(this.animationName, 0.1f);
            }
        }
    }

    public void Main()
    {
    }
}
