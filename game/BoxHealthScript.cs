/*
 * Counts bullet hits on a box, flashing it red on each hit and replacing it with the splash prefab
 * once health drops below one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BoxHealthScript : MonoBehaviour
{
    public int Health = 3;
    public GameObject BloodSplash;
    public AudioClip hit;

    public virtual void Start()
    {
    }

    /// <summary>
    /// Unity runs this handler as a coroutine, and a collision counts as a hit only if the other
    /// object's name is exactly that of a spawned Bullet1 clone.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Bullet1(Clone)")
        {
            GetComponent<AudioSource>().PlayOneShot(hit, 2f);
            transform.GetComponent<Renderer>().material.color = Color.red;
            Health = Health - 1;
            // With the default Health of 3, the third hit leaves 0, and after the 0.2 second flash
            // the box is destroyed.
            yield return new WaitForSeconds(0.2f);
            ChangeToWhite();
            if (Health < 1)
            {
                Instantiate(BloodSplash, transform.position, Quaternion.identity);
                Destroy(gameObject);
            }
        }
    }

    public virtual void ChangeToWhite()
    {
        transform.GetComponent<Renderer>().material.color = Color.white;
    }

    public virtual void Main()
    {
    }
}
