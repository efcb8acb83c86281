/*
 * Swaps the material on this object's renderer by string key: the keys back1 through back5 select
 * the matching inspector-assigned material, and any other value selects back6.
 */
using System;
using UnityEngine;

public class Background : UnityEngine.MonoBehaviour
{
    public UnityEngine.Material back1;
    public UnityEngine.Material back2;
    public UnityEngine.Material back3;
    public UnityEngine.Material back4;
    public UnityEngine.Material back5;
    public UnityEngine.Material back6;

    /// <summary>
    /// Comparisons are exact and case-sensitive, so "Back1" selects back6, and a null argument
    /// throws on the first Equals call.
    /// </summary>
    public void SetCheckBoxValue(string myCheckBoxVal)
    {
        if (myCheckBoxVal.Equals("back1"))
        {
            this.gameObject.renderer.material = this.back1;
        }
        else
        {
            if (myCheckBoxVal.Equals("back2"))
            {
                this.gameObject.renderer.material = this.back2;
            }
            else
            {
                if (myCheckBoxVal.Equals("back3"))
                {
                    this.gameObject.renderer.material = this.back3;
                }
                else
                {
                    if (myCheckBoxVal.Equals("back4"))
                    {
                        this.gameObject.renderer.material = this.back4;
                    }
                    else
                    {
                        if (myCheckBoxVal.Equals("back5"))
                        {
                            this.gameObject.renderer.material = this.back5;
                        }
                        else
                        {
                            // This is the fallback for every other key, including the empty
                            // string, so an unmatched value still replaces the current material.
                            this.gameObject.renderer.material = this.back6;
                        }
                    }
                }
            }
        }
    }
}
