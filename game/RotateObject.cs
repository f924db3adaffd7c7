/*
 * Spins the object about its local z axis by speed degrees every frame, so frame rate sets the
 * pace.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateObject : MonoBehaviour
{
    public float speed;

    public RotateObject()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(Vector3.forward * this.speed);
    }

    public virtual void Main()
    {
    }
}
