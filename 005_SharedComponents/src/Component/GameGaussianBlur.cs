/*
 * A full-screen Gaussian blur post effect that runs in three passes, with separate vertical and
 * horizontal filter stages. The vertical stage reads the source into two pooled quarter-resolution
 * targets. The horizontal stage then moves data between those targets and finally writes to the
 * output target, and the temporary targets are destroyed. Each post-update adds the component to
 * or removes it from the renderer's global post-process list.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Sequences;
using System;

namespace SharedComponents.Component
{
    [KeepInHeadlessMode(false)]
    [ComponentAttribute("GameGaussianBlur", false)]
    public class GameGaussianBlur : Ixtarex.Engine.Component, IPostProcess, IDisposable
    {
        #region Private Attributes

        private bool enableDownSampling;

        private float amount;
        private float sigmaHorizontal;
        private float sigmaVertical;

        private GaussianFilterStage.KernelDimensionsEnum kernelDimensions;
        private GaussianFilterStage horizontalStage;
        private GaussianFilterStage verticalStage;

        private const int downsampleTargetCount = 2;
        private RenderTarget[] downsampleTargets;
        #endregion

        #region Source

        public bool DownSample { set { enableDownSampling = value; } }
        /// <summary>
        /// The size is passed to both stages without clamping. Like the sigma setters, this needs
        /// both stages to exist.
        /// </summary>
        public GaussianFilterStage.KernelDimensionsEnum KernelDimensions
        {
            set
            {
                kernelDimensions = value;
                horizontalStage.KernelDimensions = kernelDimensions;
                verticalStage.KernelDimensions = kernelDimensions;
            }
        }
        public float Amount { set { amount = value; } }
        /// <summary>
        /// Each direction has its own sigma, so the blur can be stronger along one axis.
        /// </summary>
        public float SigmaHorizontal
        {
            set
            {
                sigmaHorizontal = value;
                horizontalStage.Sigma = value;
            }
        }
        public float SigmaVertical
        {
            set
            {
                sigmaVertical = value;
                verticalStage.Sigma = value;
            }
        }
        #endregion

        #region Interface
        public string RenderLayer { get; }
        public virtual bool PostProcessEnabled { get { return true; } }
        public virtual int PostProcessPassCount { get { return 3; } }

        /// <summary>
        /// Pass 0 sets up the vertical stage on the full source; quarter targets are width and
        /// height shifted right by 2, e.g. 1280×720 gives 320×180. Pass 1 points the horizontal
        /// stage at target 0. Any other pass sends its output to target.
        /// </summary>
        public void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass)
        {
            if (pass == 0)
            {
                for (int i = 0; i < horizontalStage.QuarterTargetCount; ++i)
                    downsampleTargets[i] = RenderTargetPool.Get(source.GetWidth() >> 2, source.GetHeight() >> 2, 0, TextureFormat.RGBA32);

                verticalStage.Source = source;
                verticalStage.QuarterTargets = new RenderTarget[]
                {
                    downsampleTargets[0],
                    downsampleTargets[1]
                };
            }
            else if (pass == 1)
            {
                horizontalStage.Source = downsampleTargets[0];
                horizontalStage.QuarterTargets = new RenderTarget[]
                {
                    downsampleTargets[1],
                    downsampleTargets[0]
                };
            }
            else
            {
                horizontalStage.Source = downsampleTargets[0];
                horizontalStage.QuarterTargets = new RenderTarget[]
                {
                    target
                };

                // The pooled targets are freed in the last pass, so the passes must run 0, 1, 2
                // every frame.
                foreach (RenderTarget tempTarget in downsampleTargets)
                    tempTarget.Destroy();
            }
        }

        public virtual void Dispose()
        {
            if (horizontalStage != null)
            {
                horizontalStage.Dispose();
                horizontalStage = null;
            }

            if (verticalStage != null)
            {
                verticalStage.Dispose();
                verticalStage = null;
            }
        }
        #endregion

        #region Engine
        /// <summary>
        /// Registration is checked every update, so toggling ShouldDrawAndLate takes effect on the
        /// next frame.
        /// </summary>
        public override void OnPostUpdate()
        {
            if (ShouldDrawAndLate(false))
                Engine.Renderer.AddGlobalPostProcess(this);
            else
                Engine.Renderer.RemoveGlobalPostProcess(this);
        }
        #endregion
    }
}
