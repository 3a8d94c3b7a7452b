// Stand-in: the members of the Unity engine (UnityEngine) that other-version files call: the debug
// log (written to standard error), random numbers, the JSON utility (Newtonsoft.Json does the
// work) and the profiler's samples (counted, nothing is measured) and the scene manager (no scene is
// loaded), and the transform of a Flash clip that the other version's clips were scene objects with (its local
// position is the clip's x/y, its parent the clip's parent; its game object shows or hides it). Unity itself is not here.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Write("info", message); }
        public static void LogFormat(string format, params object[] args) { Write("info", string.Format(CultureInfo.InvariantCulture, format, args)); }
        public static void LogWarning(object message) { Write("warning", message); }
        public static void LogError(object message) { Write("error", message); }
        public static void LogErrorFormat(string format, params object[] args) { Write("error", string.Format(CultureInfo.InvariantCulture, format, args)); }
        public static void LogException(Exception exception) { Write("error", exception); }
        public static void Assert(bool condition, object message = null) { if (!condition) Write("assert", message ?? "assertion failed"); }

        private static void Write(string level, object message)
        {
            Console.Error.WriteLine("[" + level + "] " + message);
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>An integer from min (included) to max (excluded).</summary>
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }

        public static float value
        {
            get { return (float)random.NextDouble(); }
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
        public static float Clamp01(float value) { return Clamp(value, 0, 1); }
        /// <summary>Whether a and b are equal within a float's precision at their size.</summary>
        public static bool Approximately(float a, float b) { return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8); }
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
        public static float Abs(float value) { return Math.Abs(value); }
        public static float Min(float a, float b) { return Math.Min(a, b); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static int Max(int a, int b) { return Math.Max(a, b); }
        public static int RoundToInt(float value) { return (int)Math.Round(value, MidpointRounding.ToEven); }
    }

    public static class JsonUtility
    {
        public static string ToJson(object value) { return Newtonsoft.Json.JsonConvert.SerializeObject(value); }
        public static string ToJson(object value, bool prettyPrint) { return Newtonsoft.Json.JsonConvert.SerializeObject(value, prettyPrint ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None); }
        public static T FromJson<T>(string json) { return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json); }
        public static void FromJsonOverwrite(string json, object objectToOverwrite) { Newtonsoft.Json.JsonConvert.PopulateObject(json, objectToOverwrite); }
    }

    /// <summary>Unity's object base.</summary>
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>The transform of a display object: its position in its parent and the parent it hangs from.</summary>
    public class Transform
    {
        private readonly Ixtarex.Engine.UI.Flash.Display.DisplayObject target;

        public Transform(Ixtarex.Engine.UI.Flash.Display.DisplayObject target)
        {
            this.target = target;
        }

        public Vector3 localPosition
        {
            get { return new Vector3(target.X, target.Y, 0); }
            set { target.X = value.x; target.Y = value.y; }
        }

        /// <summary>Hangs the object from the parent's object; a parent that is the object or inside it is refused, as Unity does.</summary>
        public void SetParent(Transform parent)
        {
            var container = parent.target as Ixtarex.Engine.UI.Flash.Display.DisplayObjectContainer;
            for (var up = parent.target; up != null; up = up.Parent)
            {
                if (up == target)
                {
                    Debug.LogError("Cannot set the parent of " + target.Name + " to itself or one of its children.");
                    return;
                }
            }
            container?.AddChild(target);
        }
    }

    /// <summary>A display object as a scene object: SetActive shows or hides it.</summary>
    public class DisplayGameObject
    {
        private readonly Ixtarex.Engine.UI.Flash.Display.DisplayObject target;

        public DisplayGameObject(Ixtarex.Engine.UI.Flash.Display.DisplayObject target)
        {
            this.target = target;
        }

        public void SetActive(bool active)
        {
            target.Visible = active;
        }
    }

    /// <summary>A scene object's place, as Unity's transform gives it.</summary>
    public class GameObjectTransform
    {
        private readonly Ixtarex.Engine.GameObject target;

        public GameObjectTransform(Ixtarex.Engine.GameObject target)
        {
            this.target = target;
        }

        public Vector3 position
        {
            get { var p = target.WorldPosition; return new Vector3(p.X, p.Y, p.Z); }
        }
    }

    public static class GameObjectTransforms
    {
        extension(Ixtarex.Engine.GameObject obj)
        {
            public GameObjectTransform transform => new GameObjectTransform(obj);
        }
    }

    public static class DisplayObjectTransforms
    {
        extension(Ixtarex.Engine.UI.Flash.Display.DisplayObject obj)
        {
            public Transform transform => new Transform(obj);
            public DisplayGameObject gameObject => new DisplayGameObject(obj);
        }

        /// <summary>The object itself when it is a T, else its first child that is.</summary>
        public static T GetComponent<T>(this Ixtarex.Engine.UI.Flash.Display.DisplayObject obj) where T : class
        {
            if (obj is T self)
                return self;
            if (obj is Ixtarex.Engine.UI.Flash.Display.DisplayObjectContainer container)
            {
                foreach (var child in container.Children)
                {
                    if (child is T found)
                        return found;
                }
            }
            return null;
        }
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        private static readonly Stack<string> samples = new Stack<string>();

        public static void BeginSample(string name) { samples.Push(name); }
        public static void EndSample() { if (samples.Count > 0) samples.Pop(); }
    }
}

// Namespaces of Unity that files import and of which they call nothing.
namespace UnityEngine.SceneManagement
{
    public static class SceneManagementNamespace { }

    /// <summary>A scene of the Unity build (none is loaded here: the engine has no Unity scenes).</summary>
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        /// <summary>The scene loaded last; the empty scene (build index 0) while none is.</summary>
        public static Scene GetActiveScene()
        {
            return default(Scene);
        }
    }
}
namespace UnityEngine.Serialization { public static class SerializationNamespace { } }
namespace UnityEngine.UI { public static class UINamespace { } }
