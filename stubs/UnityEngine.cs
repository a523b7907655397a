// Stand-in for the game engine: only the members that the scripts and the example call. It renders and
// plays nothing; each visible or audible change prints one line instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Returns the bare name, unlike Unity, which appends the type in parentheses; the sound
        /// and material lines print clip and material names through this.
        /// </summary>
        public override string ToString() => name;

        internal virtual string Path => name;

        /// <summary>
        /// Prints `path.member = value` when the value differs from what it was.
        /// </summary>
        internal void Show(string member, object was, object now)
        {
            if (!Equals(was, now))
            {
                Debug.Log(Path + "." + member + " = " + Convert.ToString(now, CultureInfo.InvariantCulture));
            }
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> _components = new List<Component>();
        bool _active = true;

        public GameObject(string name)
        {
            this.name = name;
            // The Transform is kept apart from the component list, so GetComponents<Component>()
            // never includes it, unlike Unity, where every GameObject lists its Transform as a
            // component.
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; }

        public bool activeSelf => _active;

        internal override string Path => transform.parent == null ? name : transform.parent.Path + "/" + name;

        public void SetActive(bool value)
        {
            Show("active", _active, value);
            _active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake waits for the host's call, unlike Unity, which runs Awake during AddComponent
            // on an active object.
            T component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => _components.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override string Path => gameObject.Path;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> _children = new List<Transform>();
        Transform _parent;
        Vector3 _eulerAngles;

        public Vector3 position;

        public Transform parent
        {
            get => _parent;
            set
            {
                // A null parent throws here and the old parent keeps the child in its list, unlike
                // Unity, where null makes the object a root and reparenting moves it.
                _parent = value;
                value._children.Add(this);
            }
        }

        public Vector3 eulerAngles
        {
            get => _eulerAngles;
            set
            {
                Show("eulerAngles", _eulerAngles, value);
                _eulerAngles = value;
            }
        }

        /// <summary>
        /// Follows a path of child names such as "Panel/Tally/YourTally", inactive children included.
        /// </summary>
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string childName in path.Split('/'))
            {
                found = found?._children.Find(child => child.gameObject.name == childName);
            }
            return found;
        }

        public IEnumerator GetEnumerator() => _children.GetEnumerator();

        /// <summary>
        /// Turns forward (+z) to the target: yaw about y, pitch about x, no roll.
        /// </summary>
        public void LookAt(Transform target)
        {
            double x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
            eulerAngles = new Vector3(Degrees(Math.Atan2(-y, Math.Sqrt(x * x + z * z))), Degrees(Math.Atan2(x, z)), 0);
        }

        static float Degrees(double radians) => (float)((radians * 180 / Math.PI + 360) % 360);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                Show("enabled", _enabled, value);
                _enabled = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }

    /// <summary>
    /// A Behaviour here, for its enabled flag.
    /// </summary>
    public class Renderer : Behaviour
    {
        Material _material;

        public Material material
        {
            get => _material;
            set
            {
                Show("material", _material, value);
                _material = value;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Light : Behaviour
    {
    }

    public class Material : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            Debug.Log(Path + ".sound = " + clip + " (" + volumeScale.ToString(CultureInfo.InvariantCulture) + ")");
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

        public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
    }

    public enum KeyCode
    {
        G,
        L
    }

    public static class Input
    {
        /// <summary>
        /// The keys that the host marks down for this frame.
        /// </summary>
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> _ints = new Dictionary<string, int>();

        public static int GetInt(string key) => _ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => _ints[key] = value;
    }

    public class RPC : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        string _text;

        public string text
        {
            get => _text;
            set
            {
                Show("text", _text, value);
                _text = value;
            }
        }
    }
}
