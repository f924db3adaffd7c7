/*
 * Removes its own game object two seconds after it wakes, so a spawned effect cleans itself up
 * without other code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DestroyBloodSplit : MonoBehaviour
{
    public DestroyBloodSplit()
    {
    }

    public virtual void Awake()
    {
        StartCoroutine(Destroy());
    }

    public virtual IEnumerator Destroy()
    {
        yield return new WaitForSeconds(2);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
