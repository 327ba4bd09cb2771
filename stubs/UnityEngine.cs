// A plain stand-in for the Unity engine: what the scripts call and a host needs to drive them.
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);

    public class Object
    {
        bool destroyed;

        public static void Destroy(Object obj) => obj.destroyed = true;

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed && (obj is not Component c || c.gameObject && (c.transform.parent is null || c.transform.parent));
    }

    public class GameObject : Object
    {
        public string tag;
        public bool activeSelf = true;
        public Transform transform { get; }
        readonly List<Component> components = new();

        public GameObject() => transform = AddComponent<Transform>();

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, params object[] args)
        {
            foreach (var component in components.Where(c => c is not Behaviour b || b.enabled))
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; init; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
    }

    public class Collider : Component { }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Here the delay is real time on a background task and the message goes to all enabled
        /// components, unlike Unity, which calls this script's own method after game time.
        /// </summary>
        public void Invoke(string methodName, float time) =>
            Task.Delay(TimeSpan.FromSeconds(time)).ContinueWith(_ => { if (this) gameObject.SendMessage(methodName); });
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.GetValueOrDefault(name);
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;

        public void SetDestination(Vector3 target) => destination = target;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string scene;

        /// <summary>
        /// Only records the name in this stub, whereas Unity loads the scene.
        /// </summary>
        public static void LoadScene(string sceneName) => scene = sceneName;
    }
}

namespace UnityEngine.UI { }
