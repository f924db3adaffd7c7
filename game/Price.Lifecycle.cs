/*
 * Holds empty constructor, Start and Main hooks for the Price component.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Price : MonoBehaviour
{
    public Price()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }
}
