/*
 * Spawns an enemy prefab at this object's position and rotation according to
 * Main_Menu.enemyChoice: Start handles choice 1 with prefab1, and Main handles choices 2 and 3
 * with prefab2 and prefab3.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class EnemySpawner : MonoBehaviour
{
    public Transform prefab1;

    public Transform prefab2;

    public Transform prefab3;

    public virtual void Start()
    {
        bool firstEnemy = Main_Menu.enemyChoice == 1;
        if (firstEnemy)
        {
            UnityEngine.Object.Instantiate(this.prefab1, this.transform.position, this.transform.rotation);
        }
    }

    /// <summary>
    /// The two tests are independent ifs, and a given choice value matches at most one of them.
    /// </summary>
    public void Main()
    {
        bool secondEnemy = Main_Menu.enemyChoice == 2;
        if (secondEnemy)
        {
            UnityEngine.Object.Instantiate(this.prefab2, this.transform.position, this.transform.rotation);
        }
        bool thirdEnemy = Main_Menu.enemyChoice == 3;
        if (thirdEnemy)
        {
            UnityEngine.Object.Instantiate(this.prefab3, this.transform.position, this.transform.rotation);
        }
    }
}
