/*
 * A full-screen depth-of-field post effect that the renderer runs in three passes. It uses two
 * Gaussian filter stages, one vertical and one horizontal, which share one kernel size and one
 * sigma. On each post-update it makes sure its four materials exist, then adds itself to or
 * removes itself from the global post-process list depending on ShouldDrawAndLate. The passes
 * borrow two quarter-resolution targets from a pool in pass 0 and destroy them in the last pass,
 * so a frame has to run all three passes in order.
 */
using Ixtarex.Engine;
using Ixtarex.Util;
using Ixtarex.Sequences;
using System;
using Ixtarex.Logs;
using System.ComponentModel;
using Ixtarex.Aspects;

namespace SharedComponents.Component
{
    [KeepInHeadlessMode(false)]
    [ComponentAttribute("GameDepthOfField", false)]
    public class GameDepthOfField : Ixtarex.Engine.Component, IPostProcess, IDisposable
    {
        #region Private Attributes

        private bool m_heightOfField;
        private bool m_debugVisualize;

        private float m_DepthOfFieldIntensity;
        private float m_DepthOfFieldDistance;
        private float m_DepthOfFieldWidth;
        private float m_heightOfFieldOffset;
        private float m_heightOfFieldRange;

        private const string categoryStringDof = "DOF/HOF";
        private const string categoryStringBlur = "Blur";

        private float sigmaInternal;
        private GaussianFilterStage.KernelDimensionsEnum kernelDimensions;
        private GaussianFilterStage horizontalStage;
        private GaussianFilterStage verticalStage;

        /// <summary>
        /// Passes 0 and 1 read downsample indexes 0 and 1.
        /// </summary>
        private const int downsampleTargetCount = 2;
        private RenderTarget[] downsampleTargets;
        #endregion

        #region Source


        private Material m_dofMaterial;
        private Material m_dofDebugMaterial;
        private Material m_hofMaterial;
        private Material m_hofDebugMaterial;


        [Category(categoryStringDof)]
        [Scriptable]
        [VisibleIfNot("HeightOfField")]
        public float DepthOfFieldIntensity { set { m_DepthOfFieldIntensity = value; } }

        [Category(categoryStringDof)]
        [Scriptable]
        [VisibleIfNot("HeightOfField")]
        public float DepthOfFieldDistance { set { m_DepthOfFieldDistance = value; } }

        [Category(categoryStringDof)]
        [Scriptable]
        [VisibleIfNot("HeightOfField")]
        public float DepthOfFieldWidth { set { m_DepthOfFieldWidth = value; } }

        [Category(categoryStringDof)]
        public bool HeightOfField { set { m_heightOfField = value; } }

        [Category(categoryStringDof)]
        [Scriptable]
        [VisibleIf("HeightOfField")]
        public float HeightStart { set { m_heightOfFieldOffset = value; } }

        [Category(categoryStringDof)]
        [Scriptable]
        [VisibleIf("HeightOfField")]
        public float HeightRange { set { m_heightOfFieldRange = value; } }

        [Category(categoryStringDof)]
        public bool DebugVisualize { set { m_debugVisualize = value; } }


        /// <summary>
        /// These setters write to both stages, so both must exist; after Dispose they are null.
        /// </summary>
        [Category(categoryStringBlur)]
        public GaussianFilterStage.KernelDimensionsEnum KernelDimensions
        {
            set
            {
                kernelDimensions = value;
                // A value whose (value − 3) / 2 is negative in integer division, such as 1, resets
                // both the stored size and the stage size to KD_3. Every named enum value passes
                // unchanged.
                horizontalStage.KernelDimensions = (((int)value - 3) / 2 >= 0) ? kernelDimensions : kernelDimensions = GaussianFilterStage.KernelDimensionsEnum.KD_3;
                verticalStage.KernelDimensions = (((int)value - 3) / 2 >= 0) ? kernelDimensions : kernelDimensions = GaussianFilterStage.KernelDimensionsEnum.KD_3;
            }
        }

        /// <summary>
        /// One sigma drives both directions, so the blur is symmetric.
        /// </summary>
        [Category(categoryStringBlur)]
        public float Sigma
        {
            set
            {
                sigmaInternal = value;
                horizontalStage.Sigma = value;
                verticalStage.Sigma = value;
            }
        }

        #endregion

        #region Interface
        public string RenderLayer { get; }
        public bool PostProcessEnabled { get { return true; } }
        /// <summary>
        /// The three passes match the three branches of PostProcess.
        /// </summary>
        public int PostProcessPassCount { get { return 3; } }

        /// <summary>
        /// In pass 0, quarter-size targets are taken, e.g. 480×270 for a 1920×1080 source, and the
        /// vertical stage is pointed from the source into them. In pass 1 the horizontal stage
        /// reads target 0 and is given targets 1 and 0. Any later pass takes the last branch.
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
                // The final pass sends the horizontal stage's output to the real target. It then
                // destroys the pooled quarter targets, so pass 0 must allocate them again next
                // frame.
                horizontalStage.Source = downsampleTargets[0];
                horizontalStage.QuarterTargets = new RenderTarget[]
                {
                    target
                };

                foreach (RenderTarget tempTarget in downsampleTargets)
                    tempTarget.Destroy();
            }
        }

        /// <summary>
        /// Each stage is nulled after disposal, so a second call does nothing.
        /// </summary>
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
        /// Materials are checked every update, so an invalid one is recreated from its resource
        /// path. Registration follows ShouldDrawAndLate every update.
        /// </summary>
        public override void OnPostUpdate()
        {
            CheckInitMaterial(ref m_dofMaterial, "Materials/PostProcessing/DepthOfField/GameDepthOfField");
            CheckInitMaterial(ref m_dofDebugMaterial, "Materials/PostProcessing/DepthOfField/GameDepthOfFieldDebug");
            CheckInitMaterial(ref m_hofMaterial, "Materials/PostProcessing/DepthOfField/GameDepthOfFieldWithHOF");
            CheckInitMaterial(ref m_hofDebugMaterial, "Materials/PostProcessing/DepthOfField/GameDepthOfFieldWithHOFDebug");
            if (ShouldDrawAndLate(false))
                Engine.Renderer.AddGlobalPostProcess(this);
            else
                Engine.Renderer.RemoveGlobalPostProcess(this);
        }
        #endregion

        #region Refactor methods
        /// <summary>
        /// A material is created only when the field is null or no longer valid.
        /// </summary>
        void CheckInitMaterial(ref Material mat, string path)
        {
            if (mat == null || !mat.IsValid)
                mat = new Material(path);
        }
        #endregion
    }
}
