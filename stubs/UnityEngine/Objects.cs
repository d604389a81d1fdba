// A stand-in for the Unity engine: game objects and the components the scripts use, with only the
// members they call. Nothing is drawn and no animation is played.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();

        /// <summary>Joins the running scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>Adds the component and calls its Awake at once, if it has one.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Call(component, "Awake", null);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Calls methodName on each component that has it, passing value if it takes one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                Engine.Call(component, methodName, value);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        internal bool started;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public bool CompareTag(string tag) => gameObject.tag == tag;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public void Translate(Vector3 translation)
        {
            position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetTrigger(string name) => parameters[name] = true;
        public bool GetBool(string name) => parameters.TryGetValue(name, out bool value) && value;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>A mass of 1: the force changes the velocity over one physics step.</summary>
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * Time.fixedDeltaTime, velocity.y + force.y * Time.fixedDeltaTime);
        }

        /// <summary>Gravity, then the move; y = 0 is the ground, where the body stops falling.</summary>
        internal void Simulate()
        {
            float step = Time.fixedDeltaTime;
            velocity.y -= 9.81f * step;
            Vector3 position = transform.position;
            position.x += velocity.x * step;
            position.y += velocity.y * step;
            if (position.y <= 0f)
            {
                position.y = 0f;
                velocity.y = 0f;
            }
            transform.position = position;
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
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int loadedScene { get; internal set; } = -1;

        /// <summary>Ends the running scene; the scenes themselves are not written.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            loadedScene = sceneBuildIndex;
            System.Console.WriteLine("LoadScene " + sceneBuildIndex);
            Engine.EndScene();
        }
    }
}
