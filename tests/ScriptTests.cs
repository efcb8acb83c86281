/*
 * Checks the scripts on fresh scenes, sending the same messages the host sends. Results are read
 * from the material name, the transform and the emitter. The expected material names are field
 * names, because Scene names each material after its field, and camera values are multiples of the
 * stub's 0.02 step.
 */
using System;
using Xunit;

// One class, so that no two tests share the engine's static accelerometer or tapped button at once.
public class ScriptTests
{
    /// <summary>
    /// Sets the shared tilt before building a new scene, with x and z at 0.9 and only y varying.
    /// </summary>
    private static UnityEngine.GameObject Camera(float tiltY)
    {
        UnityEngine.Input.acceleration = new UnityEngine.Vector3(0.9F, tiltY, 0.9F);
        return Program.Scene()[1];
    }

    [Fact]
    public void BackdropMaterialByMessage()
    {
        UnityEngine.GameObject background = Program.Scene()[0];
        foreach (string message in new[] { "back1", "back2", "back3", "back4", "back5", "", "Back1" })
        {
            background.SendMessage("SetCheckBoxValue", message);
            // StartsWith is case-sensitive, so '' and 'Back1' are both expected to select back6.
            Assert.Equal(message.StartsWith("back") ? message : "back6", background.renderer.material.name);
        }
        background.SendMessage("SetCheckBoxValue", "back2");
        // A null argument throws, and the material from the previous message is expected to stay.
        Assert.Throws<NullReferenceException>(() => background.SendMessage("SetCheckBoxValue", null));
        Assert.Equal("back2", background.renderer.material.name);
    }

    [Fact]
    public void BackdropWidth()
    {
        UnityEngine.GameObject background = Program.Scene()[0];
        background.transform.localScale = new UnityEngine.Vector3(1F, 2F, 5F);
        // Only the exact string 'true' gives width 300 and 'True' gives 150, while y keeps 2 and z
        // becomes 0.1.
        background.SendMessage("Landscape", "true");
        Assert.Equal("(300.00, 2.00, 0.10)", background.transform.localScale.ToString());
        background.SendMessage("Landscape", "True");
        Assert.Equal("(150.00, 2.00, 0.10)", background.transform.localScale.ToString());
    }

    [Fact]
    public void CameraDriftsWithTiltAndEases()
    {
        UnityEngine.GameObject camera = ScriptTests.Camera(0.5F);
        camera.SendMessage("FixedUpdate");
        // A tilt y of 0.5 gives x = -0.5 * 0.02 * 10 * 0.98 = -0.098, which F2 prints as -0.10.
        Assert.Equal(-0.5 * 0.02 * 10 * 0.98, camera.transform.position.x, 5);
        Assert.Equal("(-0.10, 0.00, 0.00)", camera.transform.position.ToString());
        camera = ScriptTests.Camera(-3F);
        camera.SendMessage("FixedUpdate");
        // A tilt of -3 is expected to give +0.196, as if the tilt were capped at 1 in size.
        Assert.Equal(1 * 0.02 * 10 * 0.98, camera.transform.position.x, 5);
    }

    [Fact]
    public void CameraOffsetByMessage()
    {
        foreach (string offset in new[] { "0", "1" })
        {
            UnityEngine.GameObject camera = ScriptTests.Camera(0F);
            camera.SendMessage("SetCamOffsetFactor", offset);
            camera.SendMessage("FixedUpdate");
            // With no tilt only the offset moves x: '1' gives 15 * 0.02 = 0.3, and '0' gives -0.3.
            Assert.Equal((offset == "1" ? 15 : -15) * 0.02, camera.transform.position.x, 5);
        }
        // The parse error reaches the test unwrapped, because SendMessage invokes with
        // DoNotWrapExceptions.
        Assert.Throws<FormatException>(() => Program.Scene()[1].SendMessage("SetCamOffsetFactor", "one"));
    }

    [Fact]
    public void CameraOffsetByButton()
    {
        UnityEngine.GameObject camera = ScriptTests.Camera(0F);
        UnityEngine.GUILayout.tapped = "set to 1.0";
        camera.SendMessage("OnGUI");
        // OnGUI consumes the tapped label, so this step expects the same 0.3 as offset '1'.
        camera.SendMessage("FixedUpdate");
        Assert.Equal(15 * 0.02, camera.transform.position.x, 5);
    }

    [Fact]
    public void EmitterUpOrDown()
    {
        UnityEngine.GameObject particles = Program.Scene()[2];
        particles.transform.position = new UnityEngine.Vector3(2F, 0F, 4F);
        particles.SendMessage("SetPos", "Up");
        // Vector3 defines no Equals, so the struct's default equality needs these floats to match
        // exactly.
        Assert.Equal(new UnityEngine.Vector3(2F, 3.761852F, 4F), particles.transform.position);
        Assert.Equal(new UnityEngine.Vector3(0F, -1F, 0F), particles.particleEmitter.localVelocity);
        particles.SendMessage("SetPos", "Down");
        particles.SendMessage("SetPos", "up");
        // After Down, a lowercase 'up' is expected to leave the down settings in place.
        Assert.Equal(new UnityEngine.Vector3(2F, -3.200294F, 4F), particles.transform.position);
        Assert.Equal(new UnityEngine.Vector3(0F, 1F, 0F), particles.particleEmitter.localVelocity);
    }

    [Fact]
    public void ParticleMaterialByMessage()
    {
        UnityEngine.GameObject particles = Program.Scene()[2];
        foreach (string message in new[] { "m1", "m2", "m3", "m4", "m5" })
        {
            particles.SendMessage("SetMaterial", message);
            // 'm5' is expected to leave the previous material, m4, in place.
            Assert.Equal(message == "m5" ? "m4" : message, particles.renderer.material.name);
        }
    }
}
