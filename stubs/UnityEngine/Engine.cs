// Stand-in for the Unity engine, not the engine: its clocks, screen, log and the frame loop that
// drives the scene's MonoBehaviours.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        /// <summary>
        /// The size changes at once and fullscreen is ignored, whereas Unity applies a resolution
        /// switch only after the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        /// <summary>
        /// The header text is dropped here, while Unity's HeaderAttribute keeps it in its header
        /// field.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }

    /// <summary>
    /// The engine's part: advances the clocks, calls Start and Update, and carries out Destroy.
    /// </summary>
    public static class EngineLoop
    {
        public static void Step(float deltaTime)
        {
            // Destroys asked for between frames belong to the frame before this one.
            CarryOutDestroys();
            // This clock advances by the given step, not by wall-clock time as it does in Unity.
            Time.realtimeSinceStartup += deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            var behaviours = GameObject.scene.SelectMany(obj => obj.components)
                .OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => !Object.pendingDestroy.Contains(b)))
                Call(behaviour, "Update");
            CarryOutDestroys();
        }

        /// <summary>
        /// Empties the scene and restarts the clocks and the screen.
        /// </summary>
        public static void Reset()
        {
            GameObject.scene.Clear();
            Object.pendingDestroy.Clear();
            Time.time = 0;
            Time.realtimeSinceStartup = 0;
            Time.timeScale = 1;
            Screen.SetResolution(1920, 1080, false);
        }

        private static void Call(MonoBehaviour behaviour, string method)
        {
            var info = behaviour.GetType().GetMethod(method,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info != null) info.Invoke(behaviour, null);
        }

        private static void CarryOutDestroys()
        {
            foreach (var obj in Object.pendingDestroy.ToList())
            {
                obj.destroyed = true;
                var gameObject = obj as GameObject;
                var component = obj as Component;
                if (gameObject != null)
                {
                    GameObject.scene.Remove(gameObject);
                    gameObject.components.ForEach(c => c.destroyed = true);
                }
                else if (component != null)
                    component.gameObject.components.Remove(component);
            }
            Object.pendingDestroy.Clear();
        }
    }
}
