// Stand-in of the Unity engine's components and services that the game's scripts call (camera,
// renderers, animator, audio, colliders, time, input, screen, application, log): plain
// replacements that keep the state the scripts set, so that the host's part can read it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main => Host.objects.Where(o => o.active && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class Canvas : Behaviour { }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
    }

    public class MeshRenderer : Renderer { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetTrigger(string name) => parameters[name] = true;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) ? (int)v : 0;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;
    }

    public class AudioSource : Behaviour
    {
        bool paused;
        public bool isPlaying { get; private set; }

        public void Play() => (isPlaying, paused) = (true, false);
        public void Pause() => (isPlaying, paused) = (false, isPlaying || paused);
        public void UnPause() => (isPlaying, paused) = (isPlaying || paused, false);
        public void Stop() => (isPlaying, paused) = (false, false);
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class ScriptableObject : Object { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float timeScale = 1f;
    }

    /// <summary>The pointer, set by the host: buttonDown lasts one frame.</summary>
    public static class Input
    {
        public static bool buttonDown, buttonHeld;
        public static Vector3 mousePosition;

        public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
        /// <summary>
        /// Only button 0 is read here, so 1 and 2 always give false, unlike Unity, which reports
        /// the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && buttonHeld;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 here; Unity reports the actual screen or window size.
        /// </summary>
        public static int width = 1920, height = 1080;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    /// <summary>The device's vibration: nothing to do here.</summary>
    public static class Handheld
    {
        public static void Vibrate() { }
    }

    public static class Application
    {
        public static string persistentDataPath = "";
        public static bool hasQuit { get; internal set; }

        /// <summary>
        /// Only records the call here; in a built player Unity closes the application.
        /// </summary>
        public static void Quit() => hasQuit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
