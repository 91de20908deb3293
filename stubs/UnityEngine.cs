// Stands in for the Unity engine: only the members that src/ calls, and those that example/ needs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => $"({this.x:F2}, {this.y:F2}, {this.z:F2})";
    }

    public enum KeyCode
    {
        E
    }

    public static class Debug
    {
        /// <summary>To standard error, so that standard output holds the example's lines alone.</summary>
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public class GameObject
    {
        public string tag = "Untagged";
        public readonly Transform transform = new Transform();
        private readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => this.components.Find(component => component is T) as T;

        /// <summary>
        /// Methods are looked up by name on every component, private ones included. In this stub a
        /// message that no component has is skipped silently, unlike Unity, which by default logs
        /// an error when a message has no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in this.components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => this.gameObject.transform;
        public string tag => this.gameObject.tag;
        public Collider collider => this.gameObject.GetComponent<Collider>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider : Component
    {
    }

    public class Light : Component
    {
        /// <summary>
        /// In this stub the intensity starts at 0, while a Light added in Unity starts at 1.
        /// </summary>
        public float intensity;
    }

    public class Transform
    {
        private const double grau = Math.PI / 180;
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>Along the object's own axes: the step turned by eulerAngles z, then x, then y.</summary>
        public void Translate(float x, float y, float z)
        {
            double a = this.eulerAngles.z * grau, b = this.eulerAngles.x * grau, c = this.eulerAngles.y * grau;
            double x1 = x * Math.Cos(a) - y * Math.Sin(a), y1 = x * Math.Sin(a) + y * Math.Cos(a);
            double y2 = y1 * Math.Cos(b) - z * Math.Sin(b), z2 = y1 * Math.Sin(b) + z * Math.Cos(b);
            double x3 = x1 * Math.Cos(c) + z2 * Math.Sin(c), z3 = -x1 * Math.Sin(c) + z2 * Math.Cos(c);
            this.position = new Vector3(this.position.x + (float)x3, this.position.y + (float)y2, this.position.z + (float)z3);
        }

        public void LookAt(Vector3 target)
        {
            double dx = target.x - this.position.x, dy = target.y - this.position.y, dz = target.z - this.position.z;
            this.eulerAngles = new Vector3((float)(Math.Atan2(-dy, Math.Sqrt(dx * dx + dz * dz)) / grau),
                (float)(Math.Atan2(dx, dz) / grau), 0);
        }
    }
}
