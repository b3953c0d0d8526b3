/*
 * Spawns the player prefab at this object's position and rotation at scene start, chosen from
 * Main_Menu.cellChoice, enemyChoice and randomEnemy; a cellChoice other than 1 or 2 spawns
 * nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PlayerSpawner : MonoBehaviour
{
    public Transform player1;

    public Transform player2;

    public Transform player3;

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
            // This groups as (enemy 1 and random 1) or random 3, so random 3 picks player1
            // whatever the enemy choice; cell 2 ignores both values.
            bool useFirstPlayer = this.enemyChosen == 1 && randomEnemy == 1 || randomEnemy == 3;
            if (useFirstPlayer)
            {
                UnityEngine.Object.Instantiate(this.player1, this.transform.position, this.transform.rotation);
            }
            else
            {
                UnityEngine.Object.Instantiate(this.player2, this.transform.position, this.transform.rotation);
            }
        }
        else
        {
            bool secondCell = this.cellChosen == 2;
            if (secondCell)
            {
                UnityEngine.Object.Instantiate(this.player3, this.transform.position, this.transform.rotation);
            }
        }
    }

    public void Main()
    {
    }
}
