/*
 * Spawns a copy of the fireball object at this object's position every six seconds: Start calls
 * Recall, which starts Generatefireball, which waits, spawns and calls Recall again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class fireballGenerator : MonoBehaviour
{
    public GameObject fireball;

    public virtual void Start()
    {
        Recall();
    }

    public virtual void Update()
    {
    }

    public virtual void Recall()
    {
        StartCoroutine(Generatefireball());
    }

    public virtual IEnumerator Generatefireball()
    {
        yield return new WaitForSeconds(6);
        Instantiate(fireball, transform.position, fireball.transform.rotation);
        Recall();
    }
}
