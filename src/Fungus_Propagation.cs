/*
 * Makes this object spread copies of daughter nearby for repeatTimes rounds, driven by the
 * Propagate coroutine that Start launches. Each round counts the live objects that share this
 * object's tag and then waits a randomised delay. If that count was at most max and a capsule cast
 * toward a random point meets nothing, it spawns daughter at that point and effect above this
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Fungus_Propagation : MonoBehaviour
{
    public Transform daughter;

    public Transform effect;

    public float timeOut;

    public float height;

    public int repeatTimes;

    public float spread;

    public int max;

    public void Start()
    {
        this.StartCoroutine_Auto(this.Propagate());
    }

    public virtual System.Collections.IEnumerator Propagate()
    {
        int count = 0;
        int repeat = 0;
        while (repeat < this.repeatTimes)
        {
            // The count is taken before the wait, so objects spawned during the delay are not seen
            // until the next round.
            count = 0;
            GameObject[] sameTagged = GameObject.FindGameObjectsWithTag(base.gameObject.tag);
            int i = 0;
            int length = sameTagged.Length;
            while (i < length)
            {
                count++;
                i++;
            }
            yield return new WaitForSeconds(this.timeOut + UnityEngine.Random.Range(-2f, 2f));
            bool belowMax = count <= this.max;
            if (belowMax)
            {
                // The unit-circle sample is mapped onto the XZ plane: spread 3 and sample (0.4,
                // -0.2) give an offset of (1.2, 0, -0.6) at this object's height.
                Vector2 randomCircle = UnityEngine.Random.insideUnitCircle * this.spread;
                Vector3 coords = new Vector3(randomCircle.x + base.transform.position.x, base.transform.position.y, randomCircle.y + base.transform.position.z);
                bool check = Physics.CapsuleCast(base.transform.position + new Vector3(0f, this.height, 0f), base.transform.position, 0.5f * base.transform.lossyScale.x, Vector3.Normalize(new Vector3(randomCircle.x, 0f, randomCircle.y)), this.spread);
                print(base.transform.lossyScale.x);
                bool pathClear = !check;
                if (pathClear)
                {
                    UnityEngine.Object.Instantiate(this.daughter, coords, base.transform.rotation);
                    UnityEngine.Object.Instantiate(this.effect, base.transform.position + new Vector3(0f, this.height, 0f), base.transform.rotation);
                }
            }
            repeat++;
        }
    }

    public void Main()
    {
    }
}
