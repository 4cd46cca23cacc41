// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the members that the
// project's code, its start and its tests call, doing what Unity does with them on one thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// Calls OnDestroy on a MonoBehaviour, or on each component of a GameObject.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var components = obj is GameObject gameObject
                ? gameObject.Components.ToList()
                : new List<Component> { (Component) obj };
            foreach (var component in components)
            {
                component.SendMessage("OnDestroy");
            }
        }
    }

    /// <summary>
    /// A part attached to a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject;

        internal void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, null);
        }
    }

    /// <summary>
    /// Holds components. Awake runs when a component is added to an active object, or for each
    /// component when the object is set active, as when Unity loads a scene.
    /// </summary>
    public class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        private bool _active = true;
        private readonly List<Component> _notAwake = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Components.Add(component);
            _notAwake.Add(component);
            if (_active)
            {
                SetActive(true);
            }

            return component;
        }

        public void SetActive(bool value)
        {
            _active = value;
            if (!value)
            {
                return;
            }

            var toWake = _notAwake.ToList();
            _notAwake.Clear();
            foreach (var component in toWake)
            {
                component.SendMessage("Awake");
            }
        }
    }

    /// <summary>
    /// A script component; its coroutines run on the frames that FrameLoop.Advance steps.
    /// </summary>
    public class MonoBehaviour : Component
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return new Coroutine(routine);
        }
    }

    /// <summary>
    /// Asset base; CreateInstance stands for loading an asset the editor made.
    /// </summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    /// <summary>
    /// A running coroutine: resumed by FrameLoop.Advance after a yield of null, or once a
    /// WaitForSeconds has had its time.
    /// </summary>
    public class Coroutine
    {
        private readonly IEnumerator _routine;
        private double _waited;

        internal Coroutine(IEnumerator routine)
        {
            _routine = routine;
            if (_routine.MoveNext())
            {
                FrameLoop.Coroutines.Add(this);
            }
        }

        internal void Step(float deltaTime)
        {
            _waited += deltaTime;
            if (_routine.Current is WaitForSeconds wait && _waited < wait.Seconds)
            {
                return;
            }

            _waited = 0;
            if (!_routine.MoveNext())
            {
                FrameLoop.Coroutines.Remove(this);
            }
        }
    }

    /// <summary>
    /// Yielded by a coroutine to resume it after that much frame time.
    /// </summary>
    public class WaitForSeconds
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    /// <summary>
    /// The stand-in's own frame loop, which Unity runs by itself: Advance moves each Animator, then
    /// resumes the coroutines that are due.
    /// </summary>
    public static class FrameLoop
    {
        internal static readonly List<Animator> Animators = new List<Animator>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();

        public static void Advance(float deltaTime)
        {
            foreach (var animator in Animators.ToList())
            {
                animator.Step(deltaTime);
            }

            foreach (var coroutine in Coroutines.ToList())
            {
                coroutine.Step(deltaTime);
            }
        }
    }

    /// <summary>
    /// Plays states from a table of state name to length in seconds, as an AnimatorController
    /// gives Unity. A played state becomes current on the next frame, at time 0.
    /// </summary>
    public class Animator : Component
    {
        public Dictionary<string, float> States = new Dictionary<string, float>();
        private string _current;
        private string _next;
        private float _time;

        public Animator()
        {
            FrameLoop.Animators.Add(this);
        }

        public void Play(string stateName)
        {
            _next = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            if (_current == null)
            {
                return default;
            }

            var length = States[_current];
            return new AnimatorStateInfo { Name = _current, length = length, normalizedTime = _time / length };
        }

        internal void Step(float deltaTime)
        {
            if (_next != null)
            {
                _current = _next;
                _next = null;
                _time = 0;
            }
            else
            {
                _time += deltaTime;
            }
        }
    }

    /// <summary>
    /// The current state of an Animator layer.
    /// </summary>
    public struct AnimatorStateInfo
    {
        internal string Name;
        public float length;
        public float normalizedTime;

        public bool IsName(string name)
        {
            return Name == name;
        }
    }

    /// <summary>
    /// Writes to the console; errors go to standard error.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// An image asset; empty here.
    /// </summary>
    public class Sprite : Object
    {
    }

    /// <summary>
    /// A texture asset; empty here.
    /// </summary>
    public class Texture2D : Object
    {
    }

    /// <summary>
    /// Empty: only named by an alias in SwitchInfoList.
    /// </summary>
    public static class Random
    {
    }

    /// <summary>
    /// Puts a ScriptableObject type into the editor's Create menu.
    /// </summary>
    public class CreateAssetMenuAttribute : Attribute
    {
        public string menuName;
    }

    /// <summary>
    /// Limits a number field in the inspector.
    /// </summary>
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    /// <summary>
    /// Draws a string field over several lines.
    /// </summary>
    public class MultilineAttribute : Attribute
    {
        public MultilineAttribute(int lines)
        {
        }
    }

    /// <summary>
    /// Adds space above a field in the inspector.
    /// </summary>
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }
}
