using System;
using UnityEngine;

/// <summary>
/// Empty component; every handler here does nothing, so attaching it has no effect.
/// </summary>
[Serializable]
public class Price : MonoBehaviour
{
    public Price()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
