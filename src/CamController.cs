/*
 * Shifts the camera sideways from device tilt on each physics step while easing it toward an x
 * target set by an offset factor, which three on-screen buttons choose.
 */
using System;
using System.Globalization;
using UnityEngine;

public class CamController : UnityEngine.MonoBehaviour
{
    private UnityEngine.Vector3 newPosition;

    public float scaleFactor = 30.0F;

    private float camOffsetFactor = 0.5F;

    public float speed = 10.0F;

    private void FixedUpdate()
    {
        UnityEngine.Vector3 drift = UnityEngine.Vector3.zero;

        // Tilt on the device's y axis drives x, and the clamp below caps it at one unit before
        // time and speed scaling.
        drift.x = -UnityEngine.Input.acceleration.y;

        if (drift.sqrMagnitude > 1F)
        {
            drift.Normalize();
        }

        drift *= UnityEngine.Time.deltaTime;

        this.transform.Translate(drift * this.speed);

        // The target x is (factor - 0.5) * scaleFactor, so with 30 the factors 0, 0.5 and 1 give
        // -15, 0 and 15, and each step closes 2% of the remaining gap against tilt drift.
        this.newPosition = new UnityEngine.Vector3((this.camOffsetFactor - 0.5F) * this.scaleFactor, this.transform.position.y, this.transform.position.z);
        this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, this.newPosition, 0.02F);
    }

    public void SetCamOffsetFactor(string offset)
    {
        // Invariant culture makes "0.5" parse the same under any device locale, and a non-numeric
        // string throws.
        this.camOffsetFactor = float.Parse(offset, CultureInfo.InvariantCulture);
    }

    private void OnGUI()
    {
        UnityEngine.GUILayout.BeginHorizontal();
        if (UnityEngine.GUILayout.Button("set to 0.0"))
        {
            this.SetCamOffsetFactor("0");
        }
        if (UnityEngine.GUILayout.Button("set to 0.5"))
        {
            this.SetCamOffsetFactor("0.5");
        }
        if (UnityEngine.GUILayout.Button("set to 1.0"))
        {
            this.SetCamOffsetFactor("1");
        }
        UnityEngine.GUILayout.EndHorizontal();
    }
}
