/*
 * Spawns the bullet prefab at the Gun's position and rotation every two seconds, starting at once,
 * until stopshootfunction is called.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemeyShoot : MonoBehaviour
{
    public GameObject bullet;
    public GameObject Gun;
    public bool stopshoot;

    public virtual void Awake()
    {
        InvokeRepeating("ShootFunction", 0, 2);
    }

    public virtual void ShootFunction()
    {
        // The repeating invoke keeps firing after a stop, and this flag only suppresses the spawn.
        if (!stopshoot)
            Instantiate(bullet, Gun.transform.position, Gun.transform.rotation);
    }

    public virtual void stopshootfunction()
    {
        stopshoot = true;
    }

    public virtual void Main()
    {
    }
}
