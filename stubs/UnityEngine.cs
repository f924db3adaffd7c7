// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI). It is not the engine: it holds only
// the members that the game's scripts call, plus the frame loop of the engine's player (Engine.Frame),
// so that the scripts run under a host program and the tests. No renderer and no sound device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates only the Unity members that the game's scripts call, with its own frame loop in
    /// Engine.Frame; where a member acts differently from Unity, the comment on that member says
    /// so.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>Copies a GameObject with its components into the scene, active and awake.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in original.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour)
                    behaviour.awake = behaviour.started = false;
                copy.components.Add(clone);
            }
            foreach (var behaviour in copy.Behaviours())
                behaviour.Wake();
            return copy;
        }

        /// <summary>
        /// Takes the object out at once, unlike Unity, which destroys it at the end of the current
        /// frame; a component passed here stays in place, whereas Unity would destroy it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject && GameObject.scene.Contains(gameObject))
            {
                gameObject.SetActive(false);
                GameObject.scene.Remove(gameObject);
                Engine.Stop(gameObject);
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; }
        /// <summary>False once destroyed too, so that only live objects get messages and frames.</summary>
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            scene.Add(this);
        }

        internal List<MonoBehaviour> Behaviours() => components.OfType<MonoBehaviour>().ToList();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour)
                behaviour.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method, public or not, on each behaviour of an active object that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no behaviour has is skipped silently, whereas Unity by default logs an
            // error for a message with no receiver.
            if (activeSelf)
                foreach (var behaviour in Behaviours())
                    behaviour.Call(methodName, value);
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf || !scene.Contains(this))
                return;
            activeSelf = value;
            foreach (var behaviour in Behaviours())
                if (value)
                    behaviour.Wake();
                else
                    behaviour.Call("OnDisable");
        }

        public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeSelf);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// Adds the Euler angles. Unity instead composes the rotation as a quaternion in local
        /// space, so turns about more than one axis can end differently.
        /// </summary>
        public void Rotate(Vector3 eulers) => rotation.eulerAngles = rotation.eulerAngles + eulers;
    }

    public class MonoBehaviour : Component
    {
        internal bool awake, started;

        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            StartCoroutine(Repeat(methodName, Engine.time + time, repeatRate));

        IEnumerator Repeat(string methodName, float at, float repeatRate)
        {
            for (; ; at += repeatRate)
            {
                do yield return null; while (Engine.time < at);
                Call(methodName);
            }
        }

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
            Call("OnEnable");
        }

        /// <summary>Calls a method by name, passing value if it takes one; a returned IEnumerator runs as a coroutine.</summary>
        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method?.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null) is IEnumerator routine)
                StartCoroutine(routine);
        }
    }

    /// <summary>The stand-in's own frame loop: what the engine's player does once a frame.</summary>
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wake;
            public int frame;
        }

        internal static float time;
        static int frame;
        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>Runs one frame: Start and Update for each active behaviour, then the coroutines that are due.</summary>
        public static void Frame(float deltaTime)
        {
            frame++;
            time += deltaTime;
            Time.deltaTime = deltaTime;
            foreach (var behaviour in GameObject.scene.ToList().SelectMany(o => o.Behaviours()))
            {
                if (behaviour.gameObject.activeSelf && !behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                if (behaviour.gameObject.activeSelf)
                    behaviour.Call("Update");
            }
            foreach (var routine in routines.ToList())
                if (routines.Contains(routine) && frame > routine.frame && time >= routine.wake)
                    Step(routine);
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (routine.owner.gameObject.activeSelf && routine.body.MoveNext())
            {
                routine.frame = frame;
                routine.wake = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
            }
            else
                routines.Remove(routine);
        }

        internal static void Stop(GameObject gameObject) => routines.RemoveAll(r => r.owner.gameObject == gameObject);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    /// <summary>Holds a rotation as Euler angles in degrees.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();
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

        public static Color red => new Color(1, 0, 0);
        public static Color white => new Color(1, 1, 1);
    }

    public static class Mathf
    {
        /// <summary>
        /// Steps a critically damped spring toward target over Time.deltaTime, with the angular
        /// frequency 2 / smoothTime, so that it settles in about smoothTime.
        /// </summary>
        public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
        {
            // Unity raises smoothTime to at least 0.0001 and stops the value from passing the
            // target; neither happens here, so a smoothTime of 0 divides by zero.
            float omega = 2 / smoothTime, offset = current - target, decay = MathF.Exp(-omega * Time.deltaTime);
            float growth = (currentVelocity + omega * offset) * Time.deltaTime;
            currentVelocity = (currentVelocity - omega * growth) * decay;
            return target + (offset + growth) * decay;
        }
    }

    public class Material
    {
        public Color color = Color.white;
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
        public int sortingOrder;
    }

    public class ParticleSystem : Component
    {
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>There is no sound device: a played clip is printed with its loudness.</summary>
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip, float volumeScale) =>
            Console.WriteLine($"Sound {clip?.name}, loudness {volumeScale * AudioListener.volume}");
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct Touch
    {
    }

    public static class Input
    {
        /// <summary>The touches on the screen, set by the host.</summary>
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;
    }

    /// <summary>Saved settings, held in memory.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are lost when the process ends, unlike Unity, which keeps
        /// them between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; } = "";

        /// <summary>Takes every object of the scene out; the host builds the new scene's objects.</summary>
        public static void LoadLevel(string name)
        {
            // Unity completes a level load in the next frame and keeps objects marked to survive
            // it; here every object goes at once.
            foreach (var gameObject in GameObject.scene.ToList())
                Object.Destroy(gameObject);
            loadedLevelName = name;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
