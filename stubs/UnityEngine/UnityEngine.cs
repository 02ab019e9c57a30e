// A stand-in for the Unity engine, not Unity: only what the scripts in src/ call, plus the
// engine's part (Scene) that the example and the tests play.
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }
    public enum Space { Self }
    public enum CursorLockMode { None, Locked }
    public enum KeyCode { None, E }

    /// <summary>
    /// Setting the lock state only stores the value in this stub; Unity also locks the system
    /// cursor.
    /// </summary>
    public static class Cursor { public static CursorLockMode lockState; }

    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

    public static class Input
    {
        internal static KeyCode pressed;
        public static bool GetKeyDown(KeyCode key) => key == pressed;
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { internal bool started; }

    public class Collider : Component { }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
        public Quaternion rotation = Quaternion.Identity;

        public void Rotate(float x, float y, float z) =>
            rotation *= Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);

        public void Translate(float x, float y, float z, Space relativeTo) => position += Vector3.Transform(new(x, y, z), rotation);
    }

    public class GameObject
    {
        /// <summary>
        /// A new object's tag is null in this stub, unlike Unity, where it is "Untagged"; any
        /// string may be set here, while Unity throws for a tag that is not defined.
        /// </summary>
        public string tag;
        public readonly Transform transform;
        private bool active = true;

        public GameObject() => transform = new Transform { gameObject = this };

        public bool activeInHierarchy => active && (transform.parent?.gameObject.activeInHierarchy ?? true);

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is MonoBehaviour script) Scene.scripts.Add(script);
            return component;
        }
    }

    public static class Scene
    {
        internal static readonly List<MonoBehaviour> scripts = new();
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Create<T>(params (string name, object value)[] fields) where T : Component, new()
        {
            var component = new GameObject().AddComponent<T>();
            foreach (var (name, value) in fields) typeof(T).GetField(name, Members).SetValue(component, value);
            return component;
        }

        // message: OnTriggerEnter or OnTriggerExit, as physics sends it.
        public static void Trigger(Component target, string message, Collider other)
        {
            if (target.gameObject.activeInHierarchy)
                foreach (var script in scripts.FindAll(script => script.gameObject == target.gameObject)) Call(script, message, other);
        }

        public static void Frame(KeyCode key = KeyCode.None)
        {
            Input.pressed = key;
            foreach (var script in scripts.ToArray())
            {
                if (!script.gameObject.activeInHierarchy) continue;
                if (!script.started) Call(script, "Start");
                script.started = true;
                Call(script, "Update");
            }
        }

        private static void Call(MonoBehaviour script, string method, params object[] args) =>
            script.GetType().GetMethod(method, Members)?.Invoke(script, args);
    }
}
