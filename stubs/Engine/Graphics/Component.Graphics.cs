// Stand-in: the render-side members of the engine's component: the render hooks that the
// renderer calls with a RenderInfo, the request to run in a render's execution order, and the
// depth settings that post processes read.
using System;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    /// <summary>The near and far clip distances of a view.</summary>
    public class ClipRange
    {
        public float Near = 0.1f;
        public float Far = 1000f;
    }

    public abstract partial class Component
    {
        /// <summary>Called by the renderer before it draws a render.</summary>
        public virtual void OnBeforeRender(RenderInfo renderInfo) { }

        /// <summary>Called by the renderer while it draws a render.</summary>
        public virtual void OnRender(RenderInfo renderInfo) { }

        /// <summary>Set when the component asked to run outside a render (in the editor).</summary>
        public bool ExecuteOrderRequested { get; private set; }

        /// <summary>Asks to run in this render's execution order.</summary>
        public void RaiseExecuteOrder(RenderInfo renderInfo)
        {
            renderInfo.ExecuteOrder.Add(this);
        }

        public void RaiseExecuteOrder()
        {
            ExecuteOrderRequested = true;
        }

        public DepthMode DepthMode { get; set; }

        public ClipRange Clip { get; } = new ClipRange();

        /// <summary>The power the far clip distance is raised to in depth-buffer parameters.</summary>
        public float DepthMultiplicator { get; set; } = 1f;
    }

    public partial class RenderInfo
    {
        /// <summary>The components that asked to run in this render, in order.</summary>
        public List<Component> ExecuteOrder { get; } = new List<Component>();
    }

    public partial class CameraComponent
    {
        public Vector3 Position { get { return GameObject?.WorldPosition ?? Vector3.Zero; } }
        public Vector3 Direction { get { return GameObject?.Front ?? Vector3.Front; } }
        public Vector3 Up { get { return GameObject?.Up ?? Vector3.Up; } }
    }

    public partial struct Time
    {
        public static bool operator ==(Time a, double seconds) { return a.TotalSeconds == seconds; }
        public static bool operator !=(Time a, double seconds) { return a.TotalSeconds != seconds; }

        /// <summary>The time of the current frame.</summary>
        public static class Frame
        {
            public static float Delta { get { return (float)MainLoop.FrameTime; } }
        }
    }
}
