/*
 * Moves this particle emitter to one of two fixed heights with its particles aimed inward, and
 * swaps its renderer material by key. Unrecognised strings leave position, velocity and material
 * untouched.
 */
using System;
using UnityEngine;

public class Particles : UnityEngine.MonoBehaviour
{
    public UnityEngine.Material m1;

    public UnityEngine.Material m2;

    public UnityEngine.Material m3;

    public UnityEngine.Material m4;

    private void Start()
    {
    }

    /// <summary>
    /// "Up" places it at the higher y and emits downward, and "Down" places it lower and emits
    /// upward. x and z are kept.
    /// </summary>
    public void SetPos(string position)
    {
        if (position.Equals("Up"))
        {
            this.transform.position = new UnityEngine.Vector3(this.transform.position.x, 3.761852F, this.transform.position.z);
            this.gameObject.particleEmitter.localVelocity = new UnityEngine.Vector3(0F, -1F, 0F);
        }
        else
        {
            if (position.Equals("Down"))
            {
                this.transform.position = new UnityEngine.Vector3(this.transform.position.x, -3.200294F, this.transform.position.z);
                this.gameObject.particleEmitter.localVelocity = new UnityEngine.Vector3(0F, 1F, 0F);
            }
        }
    }

    /// <summary>
    /// There is no fallback here, so only m1 to m4 change the material, and matching is
    /// case-sensitive.
    /// </summary>
    public void SetMaterial(string material)
    {
        if (material.Equals("m1"))
        {
            this.renderer.material = this.m1;
        }
        else
        {
            if (material.Equals("m2"))
            {
                this.renderer.material = this.m2;
            }
            else
            {
                if (material.Equals("m3"))
                {
                    this.renderer.material = this.m3;
                }
                else
                {
                    if (material.Equals("m4"))
                    {
                        this.renderer.material = this.m4;
                    }
                }
            }
        }
    }
}
