/*
 * Declares a win once the combined count of objects under three tags stays at targetMin or below
 * for a second. Update picks the tags from Main_Menu.enemyChoice, refreshes three count fields
 * every frame and starts a CouldWin coroutine on each frame the total is low. CouldWin rechecks
 * those fields after one second and, guarded by hasWon, spawns newPrefab and destroys this object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ThreeTagWinCheck : MonoBehaviour
{
    public string targetTag;

    public string target2Tag;

    public string target3Tag;

    public int targetMin;

    public Transform newPrefab;

    private int firstCount;

    private int secondCount;

    private int thirdCount;

    private bool hasWon;

    public void Update()
    {
        bool bacteriaChosen = Main_Menu.enemyChoice == 1;
        if (bacteriaChosen)
        {
            // Overrides the inspector tags each frame for enemy choices 1 and 2; any other choice
            // keeps the inspector values.
            this.targetTag = "Bacterium 2";
            this.target2Tag = "Infected Cell";
            this.target3Tag = "Bacterium 4";
        }
        bool virusChosen = Main_Menu.enemyChoice == 2;
        if (virusChosen)
        {
            this.targetTag = "Virus";
            this.target2Tag = "Infected Cell";
            this.target3Tag = "Virus 2";
        }
        // These are fields rather than locals because pending CouldWin coroutines read them a
        // second later.
        this.firstCount = 0;
        this.secondCount = 0;
        this.thirdCount = 0;
        GameObject[] firstTargets = GameObject.FindGameObjectsWithTag(this.targetTag);
        int l = 0;
        int firstLength = firstTargets.Length;
        while (l < firstLength)
        {
            this.firstCount++;
            l++;
        }
        GameObject[] secondTargets = GameObject.FindGameObjectsWithTag(this.target2Tag);
        int l2 = 0;
        int secondLength = secondTargets.Length;
        while (l2 < secondLength)
        {
            this.secondCount++;
            l2++;
        }
        GameObject[] thirdTargets = GameObject.FindGameObjectsWithTag(this.target3Tag);
        int l3 = 0;
        int thirdLength = thirdTargets.Length;
        while (l3 < thirdLength)
        {
            this.thirdCount++;
            l3++;
        }
        // With targetMin 0 and one Virus left, the sum is 1, so no check starts until that Virus
        // is gone.
        bool belowMin = this.firstCount + this.secondCount + this.thirdCount <= this.targetMin;
        if (belowMin)
        {
            this.StartCoroutine_Auto(this.CouldWin());
        }
    }

    public virtual System.Collections.IEnumerator CouldWin()
    {
        yield return new WaitForSeconds(1);
        // Reads the fields as refreshed by the latest Update, so a count that climbs back above
        // targetMin within the second cancels the win. Checks that end in the same frame win once.
        bool belowMin = this.firstCount + this.secondCount + this.thirdCount <= this.targetMin;
        if (belowMin && !this.hasWon)
        {
            this.hasWon = true;
            UnityEngine.Object.Instantiate(this.newPrefab);
            // Destroying the object also stops this component's Update and its other pending
            // CouldWin coroutines.
            UnityEngine.Object.Destroy(this.gameObject);
            print("couldwin");
        }
    }

    public void Main()
    {
    }
}
