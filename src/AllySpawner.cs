/*
 * Spawns one ally prefab at this object's position and rotation when the scene starts. The prefab
 * is picked from the cell choice, the enemy choice and the random enemy value held in Main_Menu's
 * static fields. Start does all the work, and a cellChoice other than 1 or 2 spawns nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AllySpawner : MonoBehaviour
{
    public Transform ally1;

    public Transform ally2;

    public Transform ally3;

    public Transform ally4;

    private int cellChosen;

    private int enemyChosen;

    public virtual void Start()
    {
        this.cellChosen = Main_Menu.cellChoice;
        this.enemyChosen = Main_Menu.enemyChoice;
        int randomEnemy = Main_Menu.randomEnemy;
        bool firstCell = this.cellChosen == 1;
        if (firstCell)
        {
            // && binds tighter than ||, so this reads as (enemy 1 and random 1) or random 3; cell
            // 1, enemy 2, random 3 still picks ally1.
            bool useFirstAlly = this.enemyChosen == 1 && randomEnemy == 1 || randomEnemy == 3;
            if (useFirstAlly)
            {
                print("1");
                UnityEngine.Object.Instantiate(this.ally1, this.transform.position, this.transform.rotation);
            }
            else
            {
                print("2");
                UnityEngine.Object.Instantiate(this.ally2, this.transform.position, this.transform.rotation);
            }
        }
        else
        {
            bool secondCell = this.cellChosen == 2;
            if (secondCell)
            {
                // Either test alone is enough, so enemy 1 with random 2 also picks ally3.
                bool useThirdAlly = this.enemyChosen == 2 || randomEnemy == 2;
                if (useThirdAlly)
                {
                    print("3");
                    UnityEngine.Object.Instantiate(this.ally3, this.transform.position, this.transform.rotation);
                }
                else
                {
                    print("4");
                    UnityEngine.Object.Instantiate(this.ally4, this.transform.position, this.transform.rotation);
                }
            }
        }
    }

    public void Main()
    {
    }
}
