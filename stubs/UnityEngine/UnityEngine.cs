// A plain stand-in for the Unity engine: only the members that the scripts and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.FormattableString;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new();
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) foreach (var behaviour in components.OfType<MonoBehaviour>()) behaviour.StopAllCoroutines();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unity's SendMessage by default logs an error when no component has the method; this stub
        /// skips such components silently.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToArray()) Call(component, methodName);
        }

        internal static void Call(Component component, string methodName) =>
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Here Play needs no clip and isPlaying stays true for good, while in Unity it becomes
        /// false once the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class Texture2D : Object { }

    public class MonoBehaviour : Component
    {
        internal bool started;
        readonly List<(IEnumerator routine, float until)> waiting = new();

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((routine, routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : (Engine.frame + 1) / 60f));
        }

        public void StopAllCoroutines() => waiting.Clear();

        internal void Resume()
        {
            foreach (var entry in waiting.ToArray())
                if (entry.until <= Time.time && waiting.Remove(entry)) StartCoroutine(entry.routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>The engine's frame loop: frames of 1/60 s, each running Start, Update and then the coroutines.</summary>
    public static class Engine
    {
        internal static int frame;

        public static void Step(float seconds)
        {
            for (int n = (int)Math.Round(seconds * 60); n > 0; n--)
            {
                frame++;
                var behaviours = GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
                foreach (var behaviour in behaviours.Where(b => !b.started))
                {
                    behaviour.started = true;
                    GameObject.Call(behaviour, "Start");
                }
                foreach (var behaviour in behaviours) GameObject.Call(behaviour, "Update");
                foreach (var behaviour in behaviours) behaviour.Resume();
            }
        }
    }

    public static class Time
    {
        public static float time => Engine.frame / 60f;
        /// <summary>
        /// Fixed at 1/60 s, whereas Unity's deltaTime follows the real frame time.
        /// </summary>
        public static float deltaTime => 1 / 60f;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color Lerp(Color from, Color to, float t) =>
            new Color(Mathf.Lerp(from.r, to.r, t), Mathf.Lerp(from.g, to.g, t), Mathf.Lerp(from.b, to.b, t), Mathf.Lerp(from.a, to.a, t));

        public override string ToString() => Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public override string ToString() => Invariant($"({x:F2}, {y:F2})");
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public enum CursorMode { Auto }

    public static class Cursor
    {
        /// <summary>
        /// Unity's Cursor has no getter for the current texture or hotspot; this stub keeps the
        /// last SetCursor arguments so they can be read back.
        /// </summary>
        public static Texture2D texture { get; private set; }
        public static Vector2 hotspot { get; private set; }

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            Cursor.texture = texture;
            Cursor.hotspot = hotspot;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
