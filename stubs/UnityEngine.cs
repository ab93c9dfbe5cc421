// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts
// and the host program in example/ call. Engine.Frame is the host's call that runs one frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Clones a GameObject, by its name, at that position under that parent.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            GameObject clone = new GameObject(original.name);
            clone.transform.position = position;
            clone.transform.parent = parent;
            return clone as T;
        }
    }

    public class GameObject : Object
    {
        public Transform transform;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }

        /// <summary>A RectTransform replaces the transform, as on a UI object; a behaviour gets Awake.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            if (component is Transform added)
                transform = added;
            else
                components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.behaviours.Add(behaviour);
                behaviour.Send("Awake");
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return transform as T ?? components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        readonly List<(IEnumerator routine, float wait)> coroutines = new List<(IEnumerator, float)>();

        /// <summary>Calls the script's method of that name, private or not, if it has one.</summary>
        internal object Send(string method)
        {
            return GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        /// <summary>Runs the named IEnumerator method to its first yield, then steps it each frame.</summary>
        public void StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)Send(methodName);
            if (routine.MoveNext())
                coroutines.Add((routine, WaitOf(routine)));
        }

        static float WaitOf(IEnumerator routine)
        {
            return (routine.Current as WaitForSeconds)?.seconds ?? 0;
        }

        internal void StepCoroutines(float deltaTime)
        {
            for (int i = coroutines.Count - 1; i >= 0; i--)
            {
                (IEnumerator routine, float wait) = coroutines[i];
                if (wait - deltaTime > 0)
                    coroutines[i] = (routine, wait - deltaTime);
                else if (routine.MoveNext())
                    coroutines[i] = (routine, WaitOf(routine));
                else
                    coroutines.RemoveAt(i);
            }
        }
    }

    /// <summary>The host's side of the engine: the live behaviours of the active scene, and the frame loop.</summary>
    public static class Engine
    {
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        /// <summary>Starts each new behaviour, updates it, then steps its coroutines by deltaTime.</summary>
        public static void Frame(float deltaTime)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviours.Contains(behaviour))
                    continue; // ended by a scene load earlier in this frame
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
                behaviour.Send("Update");
                behaviour.StepCoroutines(deltaTime);
            }
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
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
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }

    /// <summary>The host sets the held button (-1 for none) and the mouse position.</summary>
    public static class Input
    {
        public static int heldButton = -1;
        public static Vector3 mousePosition;

        public static bool GetMouseButton(int button)
        {
            return button == heldButton;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>The rect's position is its centre.</summary>
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint)
        {
            return System.Math.Abs(screenPoint.x - rect.position.x) <= rect.sizeDelta.x / 2
                && System.Math.Abs(screenPoint.y - rect.position.y) <= rect.sizeDelta.y / 2;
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

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string activeSceneName;

        /// <summary>Ends the active scene's behaviours, each with OnDestroy, and makes the named scene active.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (MonoBehaviour behaviour in Engine.behaviours.ToArray())
                behaviour.Send("OnDestroy");
            Engine.behaviours.Clear();
            activeSceneName = sceneName;
        }
    }
}
