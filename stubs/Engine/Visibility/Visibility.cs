// Stand-in: the engine's potentially-visible-set (PVS) system. PvsGraph keeps what the visibility
// components hand it (detectors with their view boxes, dynamic objects to cull); Graph2D keeps the
// debug shapes drawn with it. The graphs are created per world on first request.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    /// <summary>How detectors decide what they see.</summary>
    public enum VisibilityMode
    {
        Box,
        Frustum,
    }

    /// <summary>A component with a bounding volume that visibility culling can test.</summary>
    public interface IBounded
    {
        bool Activated { get; }
    }

    public static partial class PvsManager
    {
        /// <summary>The kinds of object a visible set holds.</summary>
        [Flags]
        public enum Types
        {
            None = 0,
            Static = 1,
            Dynamic = 2,
            Light = 4,
            All = Static | Dynamic | Light,
        }

        public enum VisibleSetObjectType
        {
            Default,
            Character,
            Effect,
            Light,
        }

        /// <summary>An object placed in the visibility grid, at its ground position.</summary>
        public class ObjectInfo
        {
            public Vector2 position;
            public object value;
        }
    }

    public partial class PvsGraph
    {
        /// <summary>The box a detector sees, centred on it.</summary>
        public class Detector
        {
            public GameObject Owner;
            public Vector3 Center;
            public Vector3 Extents;
        }

        public bool freezeDetectors;
        public VisibilityMode detectorMode;
        public bool runMode = true;
        public bool editMode;

        /// <summary>Half size of a detector's view box.</summary>
        public Vector3 DetectorExtents = new Vector3(50f, 50f, 50f);

        public readonly List<Detector> detectors = new List<Detector>();
        public readonly List<GameObject> dynamicTasks = new List<GameObject>();
        public readonly List<GameObject> editorDynamicTasks = new List<GameObject>();

        /// <summary>Records go as a detector at its position this frame; frozen detectors keep their last box.</summary>
        public void DetectorUpdate(GameObject go)
        {
            if (freezeDetectors && detectors.Any(d => d.Owner == go))
                return;
            detectors.RemoveAll(d => d.Owner == go);
            detectors.Add(new Detector { Owner = go, Center = go.WorldPosition, Extents = DetectorExtents });
        }

        public void AddDynamicTask(GameObject go) { dynamicTasks.Add(go); }

        public void AddEditorDynamicTask(GameObject go) { editorDynamicTasks.Add(go); }
    }

    public partial class Graph2D
    {
        public readonly DebugDrawer DebugDraw = new DebugDrawer();

        /// <summary>Keeps the shapes drawn with it, committed in Shapes.</summary>
        public class DebugDrawer
        {
            private readonly List<object> pending = new List<object>();

            public Color Color { get; private set; } = Color.White;
            public List<object> Shapes { get; } = new List<object>();

            public void SetColor(Color color) { Color = color; }
            public void DrawAABB(AxisBox2 box) { pending.Add(box); }

            public void Commit()
            {
                Shapes.AddRange(pending);
                pending.Clear();
            }
        }
    }

    public partial class World
    {
        private readonly Dictionary<Type, object> graphs = new Dictionary<Type, object>();

        /// <summary>The world's graph of type T, made on first request.</summary>
        public T GetGraph<T>() where T : class, new()
        {
            if (!graphs.TryGetValue(typeof(T), out var graph))
                graphs[typeof(T)] = graph = new T();
            return (T)graph;
        }
    }

    public abstract partial class Component
    {
        public T GetGraph<T>() where T : class, new()
        {
            return World?.GetGraph<T>();
        }
    }

    /// <summary>Whether the program is playing, as opposed to being edited.</summary>
    public static partial class Application
    {
        /// <summary>Raised when the application's focus changes (the stand-in's application never loses it).</summary>
        public static event System.Action focusChanged;

        public static bool IsPlaying(GameObject gameObject)
        {
            return !MainLoop.IsEditor;
        }
    }
}
