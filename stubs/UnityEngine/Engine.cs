// Stand-in for the Unity engine (UnityEngine): the engine's own part, for a host such as the
// example or the tests. A frame loop in simulated time with a fixed step: each frame Start for
// newly active behaviours, then Update, FixedUpdate, the coroutines whose wait is over, and OnGUI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static float step = 0.1f;
        internal static double now;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> toDestroy = new List<GameObject>();
        static long frame;

        /// <summary>The objects in the scene.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>The GUI draws of the last frame, placed and clipped by their groups.</summary>
        public static List<(Texture2D texture, Rect rect)> Draws { get; private set; } = new List<(Texture2D texture, Rect rect)>();

        /// <summary>An empty scene at time 0; PlayerPrefs are read again from their file.</summary>
        public static void Reset(int seed)
        {
            objects.Clear();
            toDestroy.Clear();
            frame = 0;
            now = 0;
            Random.generator = new System.Random(seed);
            PlayerPrefs.Reload();
            Input.mousePosition = Vector3.zero;
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
        }

        /// <summary>Prints what a script throws, as the engine does, and goes on.</summary>
        internal static T Call<T>(Func<T> action, T fallback)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                Console.WriteLine((e is TargetInvocationException ? e.InnerException : e).ToString());
                return fallback;
            }
        }

        static void Send(MonoBehaviour behaviour, string message)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                Call(() => method.Invoke(behaviour, null), null);
        }

        public static void Frame()
        {
            frame++;
            now = frame * (double)step;
            List<MonoBehaviour> starting;
            while ((starting = Running().Where(b => !b.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour behaviour in starting)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (string message in new[] { "Update", "FixedUpdate" })
            {
                foreach (MonoBehaviour behaviour in Running().Where(b => b.started))
                    Send(behaviour, message);
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                foreach (Coroutine coroutine in behaviour.coroutines.ToList())
                {
                    if (behaviour.coroutines.Contains(coroutine) && coroutine.Ready)
                        coroutine.Step(behaviour);
                }
            }
            GUI.draws = new List<(Texture2D texture, Rect rect)>();
            foreach (MonoBehaviour behaviour in Running().Where(b => b.started))
                Send(behaviour, "OnGUI");
            Draws = GUI.draws;
            foreach (GameObject gameObject in toDestroy.ToList())
                Remove(gameObject);
            toDestroy.Clear();
            Input.buttonDown = false;
            Input.keyUp = Input.keyDown;
            Input.keyDown = null;
        }

        static void Remove(GameObject gameObject)
        {
            foreach (Transform child in gameObject.transform.children.ToList())
                Remove(child.gameObject);
            gameObject.transform.parent = null;
            gameObject.destroyed = true;
            objects.Remove(gameObject);
        }

        /// <summary>Runs the frames of that many seconds of game time.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / step); i > 0; i--)
                Frame();
        }

        /// <summary>A tap at that screen point: the pointer moves there and the left button is down for one frame.</summary>
        public static void Tap(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            Input.buttonDown = true;
            Frame();
        }

        public static void MoveMouse(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
        }

        /// <summary>A key goes down this frame and up the next.</summary>
        public static void Key(KeyCode key)
        {
            Input.keyDown = key;
            Frame();
            Frame();
        }

        /// <summary>The run ends: OnApplicationQuit for each active behaviour.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in Running())
                Send(behaviour, "OnApplicationQuit");
        }
    }
}
