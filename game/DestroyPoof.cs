/*
 * Removes its own game object 0.4 seconds after waking; the one-argument Destroy call resolves to
 * Unity's object destruction, not this coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DestroyPoof : MonoBehaviour
{
    public DestroyPoof()
    {
    }

    public virtual void Awake()
    {
        StartCoroutine(Destroy());
    }

    public virtual IEnumerator Destroy()
    {
        yield return new WaitForSeconds(0.4f);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
