/*
 * Scrolls the material's main texture sideways at speed units per second until gameOver stops it,
 * and SpeedUp raises the rate to 0.3.
 */
using System;
using UnityEngine;

[Serializable]
public class textureScroll : MonoBehaviour
{
    public float speed = 0.1f;
    public bool moveTexture = true;
    public float offset;

    public virtual void Update()
    {
        if (moveTexture)
        {
            offset += speed * Time.deltaTime;
            // Wraps the offset back by one once it passes 1, so 1.02 becomes 0.02, which keeps the
            // value from growing without bound.
            if (!(offset <= 1))
                offset--;
            Vector2 textureOffset = GetComponent<Renderer>().material.mainTextureOffset;
            textureOffset.x = offset;
            GetComponent<Renderer>().material.mainTextureOffset = textureOffset;
        }
    }

    public virtual void gameOver()
    {
        moveTexture = false;
    }

    public virtual void SpeedUp()
    {
        speed = 0.3f;
    }

    public virtual void Main()
    {
    }
}
