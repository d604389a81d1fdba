// A stand-in for the Unity engine: Time, Input, Debug and Application, as the frame loop drives them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Space
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> pressed = new HashSet<string>();
        static readonly HashSet<string> released = new HashSet<string>();

        public static float GetAxisRaw(string axis) => axes.TryGetValue(axis, out float value) ? value : 0f;
        public static bool GetButtonDown(string button) => pressed.Contains(button);
        public static bool GetButtonUp(string button) => released.Contains(button);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());

        /// <summary>Holds the axis at value until it is set again.</summary>
        public static void SetAxis(string axis, float value) => axes[axis] = value;

        /// <summary>A button or key (by its KeyCode's name) goes down in the next frame only.</summary>
        public static void Press(string name) => pressed.Add(name);
        public static void Release(string name) => released.Add(name);

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }

        internal static void Reset()
        {
            axes.Clear();
            EndFrame();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool quitRequested { get; internal set; }

        public static void Quit() => quitRequested = true;
    }
}
