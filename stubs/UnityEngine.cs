// Stand-in for the Unity engine (UnityEngine), not Unity's code: the members that the game's
// scripts call, and the host's part that runs them. GameObjects hold a parent/child tree and
// components; adding a component sets its serialized fields, then calls Awake and OnEnable while
// active. Host sets nothing on its own: Screen.SetResolution gives the screen size, and
// Host.Frame steps one frame, moving on Time, coroutines, Animator time and tweens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string menuName { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static float Abs(float value)
        {
            return Math.Abs(value);
        }

        public static int Abs(int value)
        {
            return Math.Abs(value);
        }

        public static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public static class Screen
    {
        private static int _width = 1920;
        private static int _height = 1080;

        public static int width
        {
            get { return _width; }
        }

        public static int height
        {
            get { return _height; }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // Takes effect at once and ignores fullscreen; Unity applies a resolution change after
            // the current frame ends.
            _width = width;
            _height = height;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// The engine's loop: runs coroutines and steps frames.
    /// </summary>
    public static class Host
    {
        public const float FrameTime = 1f / 60f;
        private static readonly List<Coroutine> _coroutines = new List<Coroutine>();

        internal static Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(routine);
            coroutine.Resume();
            if (!coroutine.IsDone)
            {
                _coroutines.Add(coroutine);
            }
            return coroutine;
        }

        /// <summary>
        /// One frame: time moves on, then coroutines resume, then tweens move.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (var coroutine in _coroutines.ToArray())
            {
                coroutine.Resume();
            }
            _coroutines.RemoveAll(coroutine => coroutine.IsDone);
            DG.Tweening.DOTween.Update(deltaTime);
        }

        /// <summary>
        /// Steps frames of FrameTime until the given seconds have passed.
        /// </summary>
        public static void Run(float seconds)
        {
            for (var frames = Math.Ceiling(seconds / FrameTime); frames > 0; frames--)
            {
                Frame(FrameTime);
            }
        }
    }

    public sealed class Coroutine
    {
        private readonly IEnumerator _routine;
        private Coroutine _waitingFor;

        internal Coroutine(IEnumerator routine)
        {
            _routine = routine;
        }

        internal bool IsDone { get; private set; }

        /// <summary>
        /// Runs to the next yield, unless a yielded coroutine is still running.
        /// </summary>
        internal void Resume()
        {
            if (_waitingFor != null && !_waitingFor.IsDone)
            {
                return;
            }
            IsDone = !_routine.MoveNext();
            _waitingFor = IsDone ? null : _routine.Current as Coroutine;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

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

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static Color black
        {
            get { return new Color(0f, 0f, 0f, 1f); }
        }

        public static Color operator *(Color color, float factor)
        {
            return new Color(color.r * factor, color.g * factor, color.b * factor, color.a * factor);
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public sealed class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();
        private bool _activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            _components.Add(transform);
        }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get { return _activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// As the engine loads a component: each property of serialized sets the field or property
        /// of that name, then Awake and OnEnable run while the object is active.
        /// </summary>
        public T AddComponent<T>(object serialized = null) where T : Component
        {
            var component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            _components.Add(component);
            if (serialized != null)
            {
                foreach (var property in serialized.GetType().GetProperties())
                {
                    Deserialize(component, property.Name, property.GetValue(serialized, null));
                }
            }
            if (activeInHierarchy)
            {
                component.Enable();
            }
            return component;
        }

        private static void Deserialize(Component component, string name, object value)
        {
            for (var type = component.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Component.DeclaredMembers);
                var property = type.GetProperty(name, Component.DeclaredMembers);
                if (field != null)
                {
                    field.SetValue(component, value);
                    return;
                }
                if (property != null)
                {
                    property.SetValue(component, value, null);
                    return;
                }
            }
            throw new ArgumentException(component.GetType().Name + " has no " + name);
        }

        public T GetComponent<T>()
        {
            return _components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Depth first, this object first, on active objects only.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy)
            {
                return default(T);
            }
            var found = GetComponent<T>();
            for (var i = 0; found == null && i < transform.childCount; i++)
            {
                found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        public T GetComponentInParent<T>()
        {
            // Active state is not checked here; Unity's GetComponentInParent by default searches
            // only active GameObjects.
            var found = GetComponent<T>();
            if (found == null && transform.parent != null)
            {
                found = transform.parent.gameObject.GetComponentInParent<T>();
            }
            return found;
        }

        /// <summary>
        /// Turning on calls OnEnable (Awake first, if not yet run) under this object, turning off
        /// calls OnDisable.
        /// </summary>
        public void SetActive(bool value)
        {
            var wasActive = activeInHierarchy;
            _activeSelf = value;
            if (wasActive != activeInHierarchy)
            {
                Propagate(value);
            }
        }

        private void Propagate(bool active)
        {
            foreach (var component in _components.ToArray())
            {
                if (active)
                {
                    component.Enable();
                }
                else
                {
                    component.SendMessage("OnDisable");
                }
            }
            for (var i = 0; i < transform.childCount; i++)
            {
                var child = transform.GetChild(i).gameObject;
                if (child._activeSelf)
                {
                    child.Propagate(active);
                }
            }
        }
    }

    public class Component : Object
    {
        /// <summary>
        /// The members that one class declares, private ones too, as the engine looks them up.
        /// </summary>
        internal const BindingFlags DeclaredMembers = BindingFlags.Instance | BindingFlags.Public |
                                                      BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private bool _awake;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }

        /// <summary>
        /// There is no enabled flag, so every component gets OnEnable; Unity skips Behaviours that
        /// are disabled.
        /// </summary>
        internal void Enable()
        {
            if (!_awake)
            {
                _awake = true;
                SendMessage("Awake");
            }
            SendMessage("OnEnable");
        }

        /// <summary>
        /// Calls the most derived method of that name; as in the engine, an exception is logged.
        /// </summary>
        internal void SendMessage(string methodName)
        {
            // Reaches only this component and stays silent when no method matches; Unity's
            // SendMessage calls every MonoBehaviour on the GameObject and by default logs an error
            // when none receives it.
            for (var type = GetType(); type != typeof(Component); type = type.BaseType)
            {
                var method = type.GetMethod(methodName, DeclaredMembers, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(this, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.LogError(e.InnerException);
                    }
                    return;
                }
            }
        }
    }

    public sealed class Transform : Component
    {
        private readonly List<Transform> _children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Transform parent { get; private set; }

        public int childCount
        {
            get { return _children.Count; }
        }

        public Transform GetChild(int index)
        {
            return _children[index];
        }

        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent._children.Remove(this);
            }
            // Local values stay as they are, and no OnEnable or OnDisable runs when
            // activeInHierarchy changes; Unity's SetParent keeps the world position by default and
            // does send them.
            parent = newParent;
            if (parent != null)
            {
                parent._children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The coroutine belongs to Host, not to this behaviour, so deactivating the GameObject
            // leaves it running; Unity stops a behaviour's coroutines then, and logs an error
            // instead of starting one on an inactive object.
            return Host.StartCoroutine(routine);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            // Runs no Awake or OnEnable; Unity calls both on a new ScriptableObject.
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        private readonly Dictionary<string, float> _floats = new Dictionary<string, float>();

        public float GetFloat(string propertyName)
        {
            float value;
            _floats.TryGetValue(propertyName, out value);
            return value;
        }

        public void SetFloat(string propertyName, float value)
        {
            _floats[propertyName] = value;
        }
    }

    public class Renderer : Component
    {
        private Material _material;

        /// <summary>
        /// The renderer's own material, made on first use.
        /// </summary>
        public Material material
        {
            get
            {
                // A new empty Material; Unity's material gives a copy of the renderer's shared
                // material.
                if (_material == null)
                {
                    _material = new Material();
                }
                return _material;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; }
    }

    public struct AnimatorStateInfo
    {
        private readonly string _name;

        internal AnimatorStateInfo(string name, float normalizedTime)
        {
            _name = name;
            this.normalizedTime = normalizedTime;
        }

        public float normalizedTime { get; private set; }

        public bool IsName(string name)
        {
            return _name == name;
        }
    }

    /// <summary>
    /// Plays a state at once; its time is Time.time since Play, over the length of the clip of
    /// that name in runtimeAnimatorController (none: length 0, already played through).
    /// </summary>
    public class Animator : Component
    {
        private string _state;
        private float _startTime;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public void Play(string stateName)
        {
            // The new state shows at once, so GetCurrentAnimatorStateInfo reports it in the same
            // frame; Unity's Animator enters it at its next update.
            _state = stateName;
            _startTime = Time.time;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            var clip = runtimeAnimatorController == null
                ? null
                : runtimeAnimatorController.animationClips.FirstOrDefault(c => c.name == _state);
            var length = clip == null ? 0f : clip.length;
            return new AnimatorStateInfo(_state, length > 0f ? (Time.time - _startTime) / length : 1f);
        }
    }
}
