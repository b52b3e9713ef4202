// Stand-in for the Unity engine's objects and components: only the members that the game's scripts
// call. Switching an object on or off, an animator, a sound and the audio pause print one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool dropped;
        public string name;
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        bool active = true;
        public bool activeSelf => active;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => Host.Change(ref active, value, name + (value ? " on" : " off"));

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        /// <summary>
        /// Unity's AddComponent runs Awake and OnEnable at once on an active object. Here nothing
        /// is called; Host only calls Start on the next frame.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// For a method no component has, Unity's SendMessage logs an error by default, while
        /// Host.Call here does nothing.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
                Host.Call(behaviour, methodName, value);
        }

        /// <summary>Finds an active object by name.</summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(o => o.activeSelf && o.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field, so unlike Unity, changing it calls no OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;
        internal int frame;
    }

    public class Collider : Component { }

    public class Terrain : Component
    {
        public float treeDistance;
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) => Host.Log($"{gameObject.name} animates {name}");

        public void SetBool(string name, bool value) => Host.Log($"{gameObject.name} sets {name} {value}");
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Host.Log($"{gameObject.name} plays");

        public void Stop() => Host.Log($"{gameObject.name} stops");

        public void PlayOneShot(AudioClip clip) => Host.Log($"{gameObject.name} plays {clip.name}");
    }

    public static class AudioListener
    {
        static bool paused;

        public static bool pause
        {
            get => paused;
            set => Host.Change(ref paused, value, value ? "audio paused" : "audio resumed");
        }
    }
}
