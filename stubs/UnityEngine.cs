// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI), which no registry serves: only the
// members that are called, a GameObject being a plain list of components with no children.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object.
    /// </summary>
    public class Object
    {
        public string name;
    }

    /// <summary>
    /// A scene object: a named list of components.
    /// </summary>
    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : class
        {
            return _components.OfType<T>().ToArray();
        }

        // Private methods too, as the engine calls FixedUpdate.
        public void SendMessage(string methodName)
        {
            foreach (var component in _components.ToArray())
            {
                component.GetType()
                    .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
                    ?.Invoke(component, null);
            }
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }

        // The stand-in has no child objects, so the object's own components are searched.
        public T GetComponentInChildren<T>(bool includeInactive) where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// Base of every script component.
    /// </summary>
    public class MonoBehaviour : Component
    {
    }

    public enum LightShadows
    {
        None,
        Hard,
        Soft
    }

    /// <summary>
    /// A light source's settings, with the engine's defaults for a new light.
    /// </summary>
    public class Light : Component
    {
        public float intensity = 1f;
        public Color color = new Color(1f, 1f, 1f, 1f);
        public LightShadows shadows;
        public float shadowStrength = 1f;
    }

    /// <summary>
    /// An RGBA colour, equal to another when every component is.
    /// </summary>
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static bool operator ==(Color lhs, Color rhs) => lhs.Equals(rhs);

        public static bool operator !=(Color lhs, Color rhs) => !lhs.Equals(rhs);

        public override bool Equals(object other) => other is Color c && r == c.r && g == c.g && b == c.b && a == c.a;

        public override int GetHashCode() => HashCode.Combine(r, g, b, a);

        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    /// <summary>
    /// Absolute value, as the engine's maths helpers give it.
    /// </summary>
    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
    }

    /// <summary>
    /// The engine's log, written to standard error.
    /// </summary>
    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine($"Error: {message}");
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A plain component here.
    /// </summary>
    public class CanvasScaler : MonoBehaviour
    {
    }

    /// <summary>
    /// A plain component here.
    /// </summary>
    public class GraphicRaycaster : MonoBehaviour
    {
    }

    /// <summary>
    /// A plain component here.
    /// </summary>
    public class Text : MonoBehaviour
    {
    }
}
