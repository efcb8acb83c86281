// Stands in for the Unity engine, which no registry serves: only the members that the scripts and
// the host's part call, doing their plain work. It renders nothing and reads no device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public static readonly Vector3 zero = new Vector3(0F, 0F, 0F);
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float sqrMagnitude
        {
            get { return this.x * this.x + this.y * this.y + this.z * this.z; }
        }

        public void Normalize()
        {
            // Here a zero vector gets NaN components, whereas Unity's Normalize sets a vector too
            // small to normalize to zero.
            this = this * (1F / (float)Math.Sqrt(this.sqrMagnitude));
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0F, 1F);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", this.x, this.y, this.z);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return this.gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return this.gameObject.renderer; }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        public Renderer renderer = new Renderer();
        public ParticleEmitter particleEmitter = new ParticleEmitter();
        private List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        // Calls the method, public or private, on each component that has it; exceptions come through as they are.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in this.components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A message that no component has does nothing here, whereas Unity by default logs
                // an error for it.
                if (method != null)
                {
                    object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { value };
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
                }
            }
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1F, 1F, 1F);

        // No rotation here, so local space is world space.
        public void Translate(Vector3 translation)
        {
            this.position = new Vector3(this.position.x + translation.x, this.position.y + translation.y, this.position.z + translation.z);
        }
    }

    public class Material
    {
        public string name;
    }

    public class Renderer
    {
        public Material material;
    }

    public class ParticleEmitter
    {
        public Vector3 localVelocity;
    }

    public static class Input
    {
        public static Vector3 acceleration;
    }

    public static class Time
    {
        /// <summary>
        /// Fixed here, while in Unity it varies by frame and equals the fixed step, 0.02 by
        /// default, only inside FixedUpdate.
        /// </summary>
        public static readonly float deltaTime = 0.02F;
    }

    public static class GUILayout
    {
        // The label of the button that the user tapped; Button answers true for it once.
        public static string tapped;

        public static void BeginHorizontal()
        {
        }

        public static void EndHorizontal()
        {
        }

        public static bool Button(string text)
        {
            if (text != GUILayout.tapped)
            {
                return false;
            }
            GUILayout.tapped = null;
            return true;
        }
    }
}
