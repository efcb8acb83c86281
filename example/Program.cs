/*
 * Runs the scripts in a loop driven by text. Scene builds the background, camera and particle
 * objects in that fixed order, fills in their material fields and starts them. Main then turns
 * each line of standard input into a tilt, a tapped button, a run of camera steps or a named
 * message, and prints the objects' state after every line.
 */
using System;
using System.Globalization;
using System.Reflection;

// The host's part: the scene, and each line of standard input as a message or an engine step.
public static class Program
{
    /// <summary>
    /// Gives each public Material field a new Material named after that field, so whatever the
    /// script later puts on a renderer prints by its field name.
    /// </summary>
    private static void Blank(UnityEngine.Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(UnityEngine.Material))
            {
                field.SetValue(script, new UnityEngine.Material { name = field.Name });
            }
        }
    }

    public static UnityEngine.GameObject[] Scene()
    {
        UnityEngine.GameObject background = new UnityEngine.GameObject("Background");
        // Blank runs before Start, so Start already finds the named materials.
        Program.Blank(background.AddComponent<Background>());
        background.AddComponent<Scale>();
        UnityEngine.GameObject camera = new UnityEngine.GameObject("Camera");
        camera.AddComponent<CamController>();
        UnityEngine.GameObject particles = new UnityEngine.GameObject("Particles");
        Program.Blank(particles.AddComponent<Particles>());
        UnityEngine.GameObject[] scene = { background, camera, particles };
        foreach (UnityEngine.GameObject gameObject in scene)
        {
            gameObject.SendMessage("Start");
        }
        return scene;
    }

    public static void Main()
    {
        UnityEngine.GameObject[] scene = Program.Scene();
        UnityEngine.GameObject background = scene[0], camera = scene[1], particles = scene[2];
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // The split stops at three parts, so the message argument keeps its spaces:
            // 'Background SetCheckBoxValue a b' sends 'a b'.
            string[] words = line.Split(' ', 3);
            try
            {
                if (words[0] == "tilt")
                {
                    // Words 1 to 3 become x, y and z. With fewer than three numbers the slice
                    // throws, and the catch reports it.
                    float[] tilt = Array.ConvertAll(line.Split(' ')[1..4], word => float.Parse(word, CultureInfo.InvariantCulture));
                    UnityEngine.Input.acceleration = new UnityEngine.Vector3(tilt[0], tilt[1], tilt[2]);
                }
                else if (words[0] == "tap")
                {
                    // Takes everything after 'tap ', so 'tap set to 1.0' taps the button labelled
                    // 'set to 1.0' once.
                    UnityEngine.GUILayout.tapped = line.Substring(4);
                    camera.SendMessage("OnGUI");
                }
                else if (words[0] == "frames")
                {
                    // Only the camera is stepped, and a count of zero or less runs no step.
                    for (int frame = int.Parse(words[1]); frame > 0; frame--)
                    {
                        camera.SendMessage("FixedUpdate");
                    }
                }
                else
                {
                    // An unknown object name, or a line of fewer than three words, throws here and
                    // ends as an error line.
                    Array.Find(scene, gameObject => gameObject.name == words[0]).SendMessage(words[1], words[2]);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            // Printed after every line, errors included; a null material prints as empty.
            Console.WriteLine($"background {background.renderer.material?.name} scale {background.transform.localScale} camera {camera.transform.position} particles {particles.transform.position} velocity {particles.particleEmitter.localVelocity} material {particles.renderer.material?.name}");
        }
    }
}
