// Stand-in for the Unity engine's player loop: it runs frames (Start, Update, coroutines) and prints
// one line for each thing a player would see or hear. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static bool loading;
        static int frameCount;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// Runs one frame of the given real seconds: Start for behaviours not yet started, Update,
        /// then the coroutines whose wait is over. Keys pressed count only in this frame.
        /// </summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Pass(true);
            Pass(false);
            foreach (var coroutine in coroutines.ToArray())
            {
                var owner = coroutine.owner.gameObject;
                if (owner.activeSelf && !owner.dropped && frameCount > coroutine.frame && Time.now >= coroutine.resumeAt - 1e-6)
                    Resume(coroutine);
            }
            Input.pressed.Clear();
        }

        /// <summary>Start on the behaviours not yet started, or Update on those that are.</summary>
        static void Pass(bool starting)
        {
            foreach (var gameObject in GameObject.scene.ToArray())
                foreach (var component in gameObject.components.ToArray())
                    if (component is Behaviour behaviour && behaviour.enabled && behaviour.started != starting && gameObject.activeSelf && !gameObject.dropped)
                    {
                        behaviour.started = true;
                        Call(behaviour, starting ? "Start" : "Update", null);
                    }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Resume(coroutine);
            return coroutine;
        }

        static void Resume(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.frame = frameCount;
            coroutine.resumeAt = coroutine.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
        }

        /// <summary>
        /// Calls the named method, whatever its access, if the target's class has it.
        /// </summary>
        internal static void Call(object target, string name, object value)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Log(string line)
        {
            if (!loading)
                Console.WriteLine(FormattableString.Invariant($"{Time.time:0.00} {line}"));
        }

        internal static void Change<T>(ref T field, T value, string line)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            Log(line);
        }
    }
}
