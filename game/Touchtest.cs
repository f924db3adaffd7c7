/*
 * Sends a Jump message to the player once per finger on the screen in each frame, so two held
 * fingers give two jumps per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Touchtest : MonoBehaviour
{
    public GameObject player;

    public Touchtest()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        int fingerCount = Input.touchCount;
        for (int i = 0; i < fingerCount; i++)
        {
            player.SendMessage("Jump");

            print("kaki");
        }
    }

    public virtual void Main()
    {
    }
}
