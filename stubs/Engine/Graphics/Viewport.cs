// Stand-in: the engine's viewport (an area of a window that a camera renders to) and the host
// window it belongs to. It keeps the exposure that the exposure component computes for it.
using System;

namespace Ixtarex.Engine
{
    public partial class Viewport
    {
        public int x;
        public int y;
        public int width = 1280;
        public int height = 720;

        public int Width { get { return width; } set { width = value; } }
        public int Height { get { return height; } set { height = value; } }
        public Vector2 Size { get { return new Vector2(width, height); } }

        /// <summary>The linear exposure the scene is drawn with.</summary>
        public float CurrentExposure { get; set; } = 1f;

        public ViewportHost Host { get; set; } = new ViewportHost();
    }

    /// <summary>The window or view that owns viewports; converts to its native handle.</summary>
    public partial class ViewportHost
    {
        private static int next = 1;

        public IntPtr Handle { get; } = (IntPtr)next++;

        /// <summary>The host caches exposure, so it is updated every frame even when automatic update is off.</summary>
        public bool UseExposureCacheFlag { get; set; }

        public static implicit operator nint(ViewportHost host) { return host.Handle; }
    }
}
