/*
 * Replaces this object with newPrefab at the same position and rotation once the combined count of
 * objects tagged targetTag or target2Tag drops to targetMin or below.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DestroyOnMin : MonoBehaviour
{
    public string targetTag;

    public string target2Tag;

    public int targetMin;

    public Transform newPrefab;

    public void Update()
    {
        int firstCount = 0;
        int secondCount = 0;
        GameObject[] firstTargets = GameObject.FindGameObjectsWithTag(this.targetTag);
        int i = 0;
        int firstLength = firstTargets.Length;
        while (i < firstLength)
        {
            firstCount++;
            i++;
        }
        GameObject[] secondTargets = GameObject.FindGameObjectsWithTag(this.target2Tag);
        int j = 0;
        int secondLength = secondTargets.Length;
        while (j < secondLength)
        {
            secondCount++;
            j++;
        }
        int total = firstCount + secondCount;
        // With targetMin 2 and one object of each tag, total is 2 and this triggers; Destroy
        // removes the object at the end of the frame, so Update does not run on it again.
        bool belowMin = total <= this.targetMin;
        if (belowMin)
        {
            UnityEngine.Object.Instantiate(this.newPrefab, transform.position, transform.rotation);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public void Main()
    {
    }
}
