// Stand-in: the renderer's statistics of a world: frames per second from the world's frame times,
// and what was drawn (nothing is drawn here, so no triangles and no draw calls).
namespace Ixtarex.Engine
{
    public struct RenderStats
    {
        /// <summary>Frames per second of the last frame.</summary>
        public float FPS { get; internal set; }

        public int Triangles { get; internal set; }

        public int DrawCalls { get; internal set; }
    }

    public partial class World
    {
        public RenderStats RenderStats { get; internal set; }
    }
}
