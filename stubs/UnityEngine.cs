// Stand-in for the Unity engine, not the engine itself: only the members that the scripts in src/
// call, plus Host, the engine's own part (frames, messages, coroutines and the scene's objects), so
// the scripts run and can be tested here. There is no physics, rendering, sound or scene data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Unlike Unity, which destroys the object at the end of the current frame, this stub
        /// removes it from the scene and stops its coroutines at once, and it takes only a
        /// GameObject rather than any Object.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Host.Objects.Remove(obj);
            Host.StopCoroutines(obj);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject { tag = original.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject()
        {
            transform = new Transform { gameObject = this };
            Host.Objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Activating here only sends Awake to components not yet awoken, and deactivating only
        /// stops coroutines; unlike Unity, OnEnable and OnDisable are never sent.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
            {
                Host.StopCoroutines(this);
            }
            else if (Host.Live(this))
            {
                components.ToList().ForEach(Host.Awake);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (Host.Live(this))
            {
                Host.Awake(component);
            }
            return component;
        }

        /// <summary>
        /// The transform is not kept in the components list here, so
        /// GetComponent&lt;Transform&gt;() gives null in this stub, unlike Unity, which returns the
        /// object's transform.
        /// </summary>
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        /// <summary>Calls the method of that name, public or private, on each component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            components.ToList().ForEach(component => Host.Call(component, methodName, value));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the routine at once to its first yield; Host resumes it when its wait is over.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.Resume(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        public void Translate(float x, float y, float z)
        {
            position += new Vector3(x, y, z);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation.eulerAngles += new Vector3(xAngle, yAngle, zAngle);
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

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 up => new Vector2(0, 1);

        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public static class Time
    {
        /// <summary>The length of this frame, scaled by timeScale.</summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static Vector3 mousePosition;

        public static bool GetKeyUp(KeyCode key)
        {
            return Host.Key == key;
        }
    }

    /// <summary>The camera of the object tagged MainCamera; 100 screen pixels a world unit, z kept as depth.</summary>
    public class Camera : Component
    {
        const float PixelsPerUnit = 100;

        public static Camera main => Host.Objects.FirstOrDefault(o => o.CompareTag("MainCamera"))?.GetComponent<Camera>();

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(d.x * PixelsPerUnit, d.y * PixelsPerUnit, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + new Vector3(position.x / PixelsPerUnit, position.y / PixelsPerUnit, position.z);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }

        /// <summary>max is left out.</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 force;

        /// <summary>
        /// The stub only stores the last force given, replacing any earlier one; Unity adds each
        /// force to the body's motion and moves it through physics.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            this.force = force;
        }
    }

    public class Animator : Component
    {
        public string trigger;

        public void SetTrigger(string name)
        {
            trigger = name;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        /// <summary>
        /// isPlaying stays true here once set, whereas in Unity it turns false again when the clip
        /// finishes playing.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public readonly GameObject gameObject;

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Host.QuitAsked = true;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// The engine's own part: the scene's live objects, the frame loop with its messages and
    /// coroutines, and what the scripts asked of the engine (a scene to load, quitting).
    /// </summary>
    public static class Host
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>The key released in the coming frame; cleared after it.</summary>
        public static KeyCode? Key;
        /// <summary>The last scene loaded.</summary>
        public static string Scene;
        public static bool QuitAsked;

        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float remaining;
        }

        /// <summary>
        /// Runs one frame of that many seconds: Start before a behaviour's first Update, Update on
        /// every active object, then the coroutines whose scaled wait is over.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            // Coroutines started during this frame begin to wait from the next one.
            Routine[] waiting = routines.ToArray();
            foreach (MonoBehaviour behaviour in Objects.ToArray().Where(Live).SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
                Call(behaviour, "Update", null);
            }
            foreach (Routine routine in waiting)
            {
                // The margin absorbs float rounding, so a wait of n frames' length ends on frame n.
                if (!routines.Contains(routine) || (routine.remaining -= Time.deltaTime) > 1e-5f)
                {
                    continue;
                }
                routines.Remove(routine);
                if (Live(routine.owner.gameObject))
                {
                    Resume(routine.owner, routine.steps);
                }
            }
            Key = null;
        }

        internal static bool Live(GameObject obj)
        {
            return obj.activeSelf && Objects.Contains(obj);
        }

        internal static void Awake(Component component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Call(component, "Awake", null);
            }
        }

        internal static void Call(Component component, string methodName, object value)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null,
                method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator steps)
        {
            if (steps.MoveNext())
            {
                float wait = steps.Current is WaitForSeconds w ? w.seconds : 0;
                routines.Add(new Routine { owner = owner, steps = steps, remaining = wait });
            }
        }

        internal static void StopCoroutines(GameObject obj)
        {
            routines.RemoveAll(routine => routine.owner.gameObject == obj);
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
        public static void LoadScene(string sceneName)
        {
            Host.Scene = sceneName;
        }
    }
}
