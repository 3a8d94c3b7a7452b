// Stand-in: what the engine's renderer hands a component for one render: the camera, the viewport,
// the target (null for the screen) and the render context; render commands added to it are kept
// in Commands and drawn by nobody.
using System;
using System.Collections.Generic;

namespace Ixtarex.Engine
{
    public partial class RenderInfo
    {
        /// <summary>The names of the render layers.</summary>
        public static class Layer
        {
            public const string ImagerLayer = "Imager";
        }

        /// <summary>One command as a component added it.</summary>
        public class RenderCommand
        {
            public object Buffer;
            public Material Material;
            public object UserData;
            public int Mask;
        }

        public CameraComponent Camera { get; set; }

        public Viewport Viewport { get; set; } = new Viewport();

        /// <summary>The target being rendered to; null when rendering to the screen.</summary>
        public RenderTarget RenderTarget { get; set; }

        /// <summary>Identifies the render context (one per window or view).</summary>
        public IntPtr Context { get; set; }

        /// <summary>Exposure compensation in EV that this render adds.</summary>
        public float ExposureCompensationValue { get; set; }

        public bool EditorVisible { get; set; }

        public List<RenderCommand> Commands { get; } = new List<RenderCommand>();

        public void AddRenderCommand(object buffer, Material material, object userData, int mask)
        {
            Commands.Add(new RenderCommand { Buffer = buffer, Material = material, UserData = userData, Mask = mask });
        }
    }
}
