// Stand-in for the Unity engine: the player loop. The host runs each frame with one call, which
// advances Time and calls Start and Update on the scene's active scripts.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60;

        public static void Frame(float deltaTime = FrameTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (GameObject go in GameObject.all.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b == null || !b.enabled || !go.activeInHierarchy)
                        continue;
                    if (!b.started)
                    {
                        b.started = true;
                        b.Send("Start");
                    }
                    b.Send("Update");
                }
            }
            Input.buttonDown = false;
        }

        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += FrameTime)
                Frame();
        }

        /// <summary>
        /// A fresh scene: every scene object destroyed, Time, Input and the event system's pointer
        /// cleared. Loaded assets and PlayerPrefs stay, as they do in Unity.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (!go.asset && go.transform.parent == null)
                    Object.Destroy(go);
            }
            Time.time = 0;
            Input.buttonDown = false;
            Input.mousePosition = Vector3.zero;
            EventSystem.current = new EventSystem();
            AudioSource.played.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        /// <summary>Set by the host for the frame in which the left button goes down.</summary>
        public static bool buttonDown;
        public static Vector3 mousePosition;
        public static bool multiTouchEnabled = true;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && buttonDown;
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
