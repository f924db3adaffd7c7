/*
 * Makes this object trail a target in x and y with eased motion, leaving z as it is, until
 * gameoverfunction freezes it. On wake it also resets the stored monster counts for levels 1 to 15
 * to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;
    public float smoothTime = 0.3f;
    public bool gameover;

    private Transform thisTransform;
    private Vector2 velocity;

    public virtual void Awake()
    {
        // This runs in every scene that loads this object, so counts from an earlier play never
        // carry over.
        PlayerPrefs.SetInt("Level1Monsters", 0);
        PlayerPrefs.SetInt("Level2Monsters", 0);
        PlayerPrefs.SetInt("Level3Monsters", 0);
        PlayerPrefs.SetInt("Level4Monsters", 0);
        PlayerPrefs.SetInt("Level5Monsters", 0);
        PlayerPrefs.SetInt("Level6Monsters", 0);
        PlayerPrefs.SetInt("Level7Monsters", 0);
        PlayerPrefs.SetInt("Level8Monsters", 0);
        PlayerPrefs.SetInt("Level9Monsters", 0);
        PlayerPrefs.SetInt("Level10Monsters", 0);
        PlayerPrefs.SetInt("Level11Monsters", 0);
        PlayerPrefs.SetInt("Level12Monsters", 0);
        PlayerPrefs.SetInt("Level13Monsters", 0);
        PlayerPrefs.SetInt("Level14Monsters", 0);
        PlayerPrefs.SetInt("Level15Monsters", 0);
    }

    public virtual void Start()
    {
        thisTransform = transform;
    }

    public virtual void Update()
    {
        if (!gameover)
        {
            // SmoothDamp keeps each axis's current speed in velocity between frames, and a
            // smoothTime of 0.3 closes most of the gap in roughly 0.3 seconds.
            float newX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
            Vector3 positionX = thisTransform.position;
            positionX.x = newX;
            thisTransform.position = positionX;
            // The y step reads the position again after x has been written, so each axis is damped
            // on its own.
            float newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
            Vector3 positionY = thisTransform.position;
            positionY.y = newY;
            thisTransform.position = positionY;
        }
    }

    public virtual void gameoverfunction()
    {
        gameover = true;
    }

    public virtual void Main()
    {
    }
}
