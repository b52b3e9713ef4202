// Stand-in for the Unity engine's UI, audio mixer, video, event system and scene modules: only the
// members that the game's scripts call, and SceneManager.Register, with which the host registers how
// each scene is built.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shown = "";

        public string text
        {
            get => shown;
            set => Host.Change(ref shown, value, $"{gameObject.name} reads \"{value}\"");
        }
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot
    {
        public string name;

        public void TransitionTo(float timeToReach) => Host.Log($"mix {name} over {timeToReach} s");
    }
}

namespace UnityEngine.Video
{
    /// <summary>Plays for its length in game time, then raises loopPointReached.</summary>
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler loopPointReached;
        public double length;
        double endsAt = double.MaxValue;

        public void Play()
        {
            endsAt = Time.now + length;
            Host.Log($"{gameObject.name} plays");
        }

        void Update()
        {
            if (Time.now < endsAt)
                return;
            endsAt = double.MaxValue;
            Host.Log($"{gameObject.name} ends");
            loopPointReached?.Invoke(this);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public interface ISelectHandler
    {
        void OnSelect(BaseEventData eventData);
    }

    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; private set; }
        public GameObject currentSelectedGameObject { get; private set; }

        public EventSystem() => current = this;

        /// <summary>Selects the object and calls OnSelect on its select handlers.</summary>
        public void SetSelectedGameObject(GameObject selected)
        {
            if (selected == currentSelectedGameObject)
                return;
            currentSelectedGameObject = selected;
            if (selected == null)
                return;
            Host.Log($"{selected.name} selected");
            foreach (var handler in selected.components.OfType<ISelectHandler>().ToArray())
                handler.OnSelect(new BaseEventData());
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        public static void Register(int sceneBuildIndex, Action build) => scenes[sceneBuildIndex] = build;

        /// <summary>Drops the current scene's objects and coroutines, then builds the scene.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Host.Log($"load scene {sceneBuildIndex}");
            foreach (var gameObject in GameObject.scene)
                gameObject.dropped = true;
            GameObject.scene.Clear();
            Host.coroutines.Clear();
            Host.loading = true;
            try
            {
                scenes[sceneBuildIndex]();
            }
            finally
            {
                Host.loading = false;
            }
        }
    }
}
