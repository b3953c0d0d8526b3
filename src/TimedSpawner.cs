/*
 * Spawns one enemy or ally prefab after timeOut seconds, chosen from Main_Menu.enemyChoice and
 * randomEnemy, with Start running as a coroutine. For allies, the ally flag and canSpawn first
 * decide whether this spawner may act at all. The enemy-choice blocks then pick from prefab11 to
 * prefab13 for enemy 1, or from prefab21 to prefab23 for enemy 2, by randomEnemy 1, 2 or 3.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TimedSpawner : MonoBehaviour
{
    public Transform prefab11;

    public Transform prefab12;

    public Transform prefab122;

    public Transform prefab13;

    public Transform prefab21;

    public Transform prefab22;

    public Transform prefab23;

    /// <summary>
    /// The delay in scaled seconds before the single spawn; it applies to every branch.
    /// </summary>
    public float timeOut;

    public bool ally;

    /// <summary>
    /// Starts true from the constructor; Start may clear it for allies and set it again before any
    /// spawn test reads it.
    /// </summary>
    private bool canSpawn;

    public TimedSpawner()
    {
        this.canSpawn = true;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        bool otherCell = this.ally && Main_Menu.cellChoice != Main_Menu.enemyChoice;
        if (otherCell)
        {
            this.canSpawn = false;
        }
        // This exception runs after the block above, so it wins: ally set, cell 2, enemy 1, random
        // 2 first clears canSpawn, since 2 differs from 1, then sets it again and later spawns
        // prefab122.
        bool allowAlly = this.ally && Main_Menu.enemyChoice == 1 && Main_Menu.randomEnemy == 2;
        if (allowAlly)
        {
            this.canSpawn = true;
        }
        bool firstEnemy = Main_Menu.enemyChoice == 1 && this.canSpawn;
        if (firstEnemy)
        {
            int enemyRandom1 = Main_Menu.randomEnemy;
            if (enemyRandom1 == 1)
            {
                yield return new WaitForSeconds(this.timeOut);
                UnityEngine.Object.Instantiate(this.prefab11, this.transform.position, this.transform.rotation);
            }
            else
            {
                if (enemyRandom1 == 2)
                {
                    yield return new WaitForSeconds(this.timeOut);
                    // cellChoice is read after the wait; cell 1 takes prefab12, and every other
                    // value takes prefab122.
                    bool firstCell = Main_Menu.cellChoice == 1;
                    if (firstCell)
                    {
                        UnityEngine.Object.Instantiate(this.prefab12, this.transform.position, this.transform.rotation);
                    }
                    else
                    {
                        UnityEngine.Object.Instantiate(this.prefab122, this.transform.position, this.transform.rotation);
                    }
                }
                else
                {
                    if (enemyRandom1 == 3)
                    {
                        yield return new WaitForSeconds(this.timeOut);
                        UnityEngine.Object.Instantiate(this.prefab13, this.transform.position, this.transform.rotation);
                    }
                    else
                    {
                        // Any randomEnemy outside 1 to 3 spawns nothing and only logs.
                        print("not an int!");
                    }
                }
            }
        }
        // This is tested separately from the enemy 1 block; enemy 2 has no cell variant, so
        // prefab21 to prefab23 are used for any cell.
        bool secondEnemy = Main_Menu.enemyChoice == 2 && this.canSpawn;
        if (secondEnemy)
        {
            int enemyRandom2 = Main_Menu.randomEnemy;
            if (enemyRandom2 == 1)
            {
                yield return new WaitForSeconds(this.timeOut);
                UnityEngine.Object.Instantiate(this.prefab21, this.transform.position, this.transform.rotation);
            }
            else
            {
                if (enemyRandom2 == 2)
                {
                    yield return new WaitForSeconds(this.timeOut);
                    UnityEngine.Object.Instantiate(this.prefab22, this.transform.position, this.transform.rotation);
                }
                else
                {
                    if (enemyRandom2 == 3)
                    {
                        yield return new WaitForSeconds(this.timeOut);
                        UnityEngine.Object.Instantiate(this.prefab23, this.transform.position, this.transform.rotation);
                    }
                    else
                    {
                        print("not an int!");
                    }
                }
            }
        }
    }

    public void Main()
    {
    }
}
