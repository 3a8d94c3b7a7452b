// Stand-in: a component that the engine's renderer runs after the scene is drawn, PostProcessPassCount
// passes from source to target while PostProcessEnabled, ordered by RenderLayer.
namespace Ixtarex.Engine
{
    public interface IPostProcess
    {
        bool PostProcessEnabled { get; }

        int PostProcessPassCount { get; }

        /// <summary>The render layer the process runs in; null where the type names none.</summary>
        string RenderLayer { get { return null; } }

        void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass);
    }
}
