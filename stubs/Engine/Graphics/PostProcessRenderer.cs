// Stand-in: the engine's post-process renderer. Each pass it is handed (source, target, material
// with its parameter values at that moment) is recorded in Passes; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace Ixtarex.Engine
{
    public partial class PostProcessRenderer
    {
        /// <summary>One post-process pass as the renderer received it.</summary>
        public class Pass
        {
            public RenderTarget Source;
            public RenderTarget Target;
            public Material Material;
            public int Index;
            public Dictionary<string, object> Parameters;
        }

        public static PostProcessRenderer Instance { get; } = new PostProcessRenderer();

        public List<Pass> Passes { get; } = new List<Pass>();

        /// <summary>Full-screen primitives drawn since the start.</summary>
        public int ScreenPrimitives { get; private set; }

        /// <summary>
        /// Runs the world's active post processes in order, each enabled one for its passes, from
        /// source to target.
        /// </summary>
        public void Render(World world, RenderInfo renderInfo, RenderTarget source, RenderTarget target)
        {
            foreach (var component in world.Root.AllComponents.Where(c => c.Active).ToList())
                component.OnRender(renderInfo);
            foreach (var process in world.EnumerateActiveComponents<IPostProcess>())
            {
                if (!process.PostProcessEnabled)
                    continue;
                for (int pass = 0; pass < process.PostProcessPassCount; pass++)
                    process.PostProcess(source, target, renderInfo, pass);
            }
        }

        public void PostProcess(RenderTarget source, RenderTarget target, Material material, int pass, RenderInfo renderInfo)
        {
            Passes.Add(new Pass { Source = source, Target = target, Material = material, Index = pass, Parameters = new Dictionary<string, object>(material.Parameters) });
        }

        public void PostProcess(RenderTarget source, RenderTarget target, Material material, RenderInfo renderInfo)
        {
            PostProcess(source, target, material, 0, renderInfo);
        }

        /// <summary>Makes material current for a full-screen draw of width by height; false when it can't be used.</summary>
        public bool ApplySettings(Material material, int width, int height)
        {
            return material != null && material.Valid;
        }

        public void DrawScreenPrimitive()
        {
            ScreenPrimitives++;
        }
    }
}
