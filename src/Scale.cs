/*
 * Sets this object's x scale to 300 when passed exactly "true" and to 150 for any other string,
 * keeping y and fixing z at 0.1.
 */
using System;
using UnityEngine;

public class Scale : UnityEngine.MonoBehaviour
{
    private void Start()
    {
    }

    public void Landscape(string landscape)
    {
        if (landscape.Equals("true"))
        {
            this.transform.localScale = new UnityEngine.Vector3(300F, this.transform.localScale.y, 0.1F);
        }
        else
        {
            this.transform.localScale = new UnityEngine.Vector3(150F, this.transform.localScale.y, 0.1F);
        }
    }
}
