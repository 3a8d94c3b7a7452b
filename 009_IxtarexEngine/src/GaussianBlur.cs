/*
 * Separable Gaussian blur drawn as two post-process passes, vertical first and then horizontal.
 * The two weight arrays are rebuilt from the sigma values whenever Amount or a sigma is set, and
 * again whenever either material reports changed data. OnPostUpdate recreates both materials,
 * hooks their DataChanged event and uploads the weights straight away. Amount only decides whether
 * the effect runs; it never enters the weights.
 */
using System;
using Ixtarex.Engine.Math;
using Ixtarex.Util;
using static System.FormattableString;

namespace Ixtarex.Engine
{
    //Per-Pixel Blur.
    [Component("Graphics/Post Process/Gaussian Blur")]
    [KeepInHeadlessMode(false)]
    public class GaussianBlur : Component, IPostProcess, IDisposable
    {
        /// <summary>
        /// Odd size, so the centre tap is index 15 / 2 = 7 and the offsets run from -7 to 7.
        /// </summary>
        public const int FilterKernelSize = 15;

        #region Fields

        private float amount;

        private float sigmaHorizontal;
        private float sigmaVertical;

        private float[] blurHFilter;
        private float[] blurVFilter;

        private Material blurHMaterial;
        private Material blurVMaterial;
        #endregion

        #region Static methods
        /// <summary>
        /// Computes 1D Gauss filter using Wolfram's formula as described on:
        /// http://www.wolframalpha.com/input/?i=e%5E%28-%28x%5E2%29%2F%282*s%5E2%29%29
        /// </summary>
        public static void ComputeGaussianFilter1D(float sigma, float[] outFilter)
        {
            // Expects outFilter to hold at least FilterKernelSize entries. A zero sigma keeps
            // only the centre tap.
            var attenuation = 2 * sigma * sigma;
            // Summed in double and used to normalise, so the final weights add up to 1.
            var sum = 0.0D;
            for (var i = 0; i < FilterKernelSize; ++i)
            {
                var x = i - FilterKernelSize / 2;
                // The centre tap is e^0 = 1; the others are e^(-x²/2σ²). With sigma 1, x = ±1
                // gives about 0.607 and x = ±2 about 0.135, before normalising.
                outFilter[i] = x == 0 ? 1f : (float)MathD.Exp(-(x * x) / attenuation);
                sum += outFilter[i];
            }

            for (var i = 0; i < FilterKernelSize; ++i)
            {
                // Dividing by the sum keeps overall brightness unchanged whatever the sigma.
                outFilter[i] = (float)(outFilter[i] / sum);
            }
        }
        #endregion

        #region Overrides
        public string RenderLayer { get; } = RenderLayers.DoF;
        #endregion

        public GaussianBlur()
        {
            // Allocated once; UpdateFilters rewrites these arrays in place, so the references
            // given to the materials stay the same.
            blurHFilter = new float[FilterKernelSize];
            blurVFilter = new float[FilterKernelSize];

            // Both sigmas are still 0 here, so each kernel starts as a single centre tap.
            UpdateFilters();
        }

        #region IPostProcessFilter properties

        public float Amount
        {
            set
            {
                amount = value;
                // Rebuilds both kernels even though Amount does not change the weights.
                UpdateFilters();
            }
        }

        public float SigmaHorizontal
        {
            set
            {
                sigmaHorizontal = value;
                UpdateFilters();
            }
        }

        public float SigmaVertical
        {
            set
            {
                sigmaVertical = value;
                UpdateFilters();
            }
        }
        #endregion
        #region IDisposable members

        public virtual void Dispose()
        {
            DisposeMaterial();
        }
        #endregion
        #region IPostProcess properties

        /// <summary>
        /// A zero or negative Amount turns the blur off.
        /// </summary>
        public virtual bool PostProcessEnabled => amount > 0;

        public virtual int PostProcessPassCount => 2;

        #endregion
        #region IPostProcess methods

        public void PostProcess(RenderTarget source, RenderTarget target, RenderInfo renderInfo, int pass)
        {
            var renderer = PostProcessRenderer.Instance;

            // Pass 0 draws with the vertical material and pass 1 with the horizontal one; any
            // other pass value draws nothing.
            switch (pass)
            {
                case 0:
                    renderer.PostProcess(source, target, blurVMaterial, pass, renderInfo);
                    break;
                case 1:
                    renderer.PostProcess(source, target, blurHMaterial, pass, renderInfo);
                    break;
            }
        }
        #endregion

        public void DisposeMaterial()
        {
            SCollect.Clear(ref blurVMaterial);
            SCollect.Clear(ref blurHMaterial);
        }

        public override void OnPostUpdate()
        {
            // Unhooks the old materials first, so that they stop calling material_DataChanged once
            // they are replaced.
            if (blurHMaterial != null)
                blurHMaterial.DataChanged -= material_DataChanged;
            if (blurVMaterial != null)
                blurVMaterial.DataChanged -= material_DataChanged;
            SCollect.Clear(ref blurHMaterial);
            SCollect.Clear(ref blurVMaterial);

            blurHMaterial = Material.Create(Device, "Engine/Materials/PostProcess/BlurHorz");
            blurVMaterial = Material.Create(Device, "Engine/Materials/PostProcess/BlurVert");

            blurHMaterial.DataChanged += material_DataChanged;
            blurVMaterial.DataChanged += material_DataChanged;
            // Called once directly, so the new materials receive weights without waiting for a
            // change event.
            material_DataChanged();
        }

        private void UpdateFilters()
        {
            ComputeGaussianFilter1D(sigmaHorizontal, blurHFilter);
            ComputeGaussianFilter1D(sigmaVertical, blurVFilter);
        }

        #region Private methods
        private void material_DataChanged()
        {
            const int kernalSize = FilterKernelSize;

            // Recomputed first, so the upload always matches the current sigmas.
            UpdateFilters();

            // Uploads all 15 weights as one block that starts at element 0, which is sizeof(float)
            // × 15 = 60 bytes.
            blurHMaterial.SetParameterValue("SampleWeight[0]", ref blurHFilter[0], sizeof(float) * kernalSize);
            blurVMaterial.SetParameterValue("SampleWeight[0]", ref blurVFilter[0], sizeof(float) * kernalSize);
        }
        #endregion
    }
}
