/*
 * Shows the current scene for 1.2 seconds after it starts, then loads the scene named Menu through
 * the legacy level loader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LogoSENCEscript : MonoBehaviour
{
    public bool stop;

    public LogoSENCEscript()
    {
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1.2f);
        Menu();
    }

    public virtual void Menu()
    {
        Application.LoadLevel("Menu");
    }

    public virtual void Main()
    {
    }
}
