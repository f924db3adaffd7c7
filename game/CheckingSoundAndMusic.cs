/*
 * Applies the saved sound setting on Awake: a stored 1 sets global volume to full, 2 mutes it, and
 * any other value, such as an unset key's 0, leaves it unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class CheckingSoundAndMusic : MonoBehaviour
{
    public CheckingSoundAndMusic()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Awake()
    {
        if (PlayerPrefs.GetInt("volumeONOFF") == 1)
        {
            print("ON");
            AudioListener.volume = 1;
        }

        if (PlayerPrefs.GetInt("volumeONOFF") == 2)
        {
            print("off");
            AudioListener.volume = 0;
        }
    }

    public virtual void Main()
    {
    }
}
