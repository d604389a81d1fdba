// A stand-in for the Unity engine: the frame loop that Unity runs over the scene's objects. The
// example and the tests do the scene's part: they build the objects and call Step.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public IEnumerator body;
            public int frame;
            public float time;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();

        /// <summary>Runs frames of 1/50 s each.</summary>
        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Time.frameCount++;
                Time.deltaTime = 0.02f * Time.timeScale;
                Time.time += Time.deltaTime;
                foreach (Component component in Components())
                {
                    if (!component.started)
                    {
                        component.started = true;
                        Call(component, "Start", null);
                    }
                }
                if (Time.timeScale > 0f && Time.fixedDeltaTime > 0f)
                {
                    Broadcast("FixedUpdate");
                    foreach (Component component in Components())
                    {
                        (component as Rigidbody2D)?.Simulate();
                    }
                }
                Broadcast("Update");
                foreach (Routine routine in routines.ToArray())
                {
                    if (routines.Contains(routine) && Time.frameCount >= routine.frame && Time.time >= routine.time)
                    {
                        Resume(routine);
                    }
                }
                Broadcast("LateUpdate");
                Input.EndFrame();
            }
        }

        /// <summary>A new empty scene, with Time, Input and the host's flags at their start values.</summary>
        public static void Reset()
        {
            EndScene();
            Time.deltaTime = 0f;
            Time.fixedDeltaTime = 0.02f;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            Time.time = 0f;
            Input.Reset();
            SceneManager.loadedScene = -1;
            Application.quitRequested = false;
        }

        internal static void EndScene()
        {
            objects = new List<GameObject>();
            routines = new List<Routine>();
        }

        internal static void StartRoutine(IEnumerator body)
        {
            Routine routine = new Routine { body = body };
            routines.Add(routine);
            Resume(routine);
        }

        /// <summary>Runs to the next yield: null waits a frame, a WaitForSeconds that much Time.time.</summary>
        static void Resume(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = Time.frameCount + 1;
            routine.time = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0f);
        }

        /// <summary>The scene's components, taken at the call; one whose scene has ended is skipped.</summary>
        static IEnumerable<Component> Components()
        {
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    if (objects.Contains(gameObject))
                    {
                        yield return component;
                    }
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (Component component in Components())
            {
                Call(component, message, null);
            }
        }

        /// <summary>Calls the message by name, private too, passing value where it takes a parameter.</summary>
        internal static void Call(Component component, string message, object value)
        {
            MethodInfo method = component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }
}
