/*
 * One direction of a separable Gaussian blur. It keeps a normalized weight array whose length is
 * the kernel size, uploads it to the blur material as a filter texture, and draws through a blit
 * helper with either that material or a plain copy material. Changing sigma recomputes the
 * weights, and changing the kernel size reallocates the array before recomputing. The horizontal
 * flag selects the offset axis and the material's render pass.
 */
using Ixtarex.Engine;
using System;

namespace SharedComponents.Component
{
    public partial class GaussianFilterStage : IDisposable
    {
        #region Private Attributes
        private float[] fullFilter;
        private Material blurMaterial;
        private Material texOutMaterial;
        private float sigmaInternal;
        private KernelDimensionsEnum kernelDimensionsInternal;
        private bool disposed;
        private readonly bool horizontal;
        #endregion

        /// <summary>
        /// Only odd sizes are named, so a centre tap always exists.
        /// </summary>
        public enum KernelDimensionsEnum
        {
            KD_3 = 3,
            KD_5 = 5,
            KD_7 = 7,
            KD_9 = 9,
            KD_11 = 11,
            KD_13 = 13,
            KD_15 = 15
        }

        #region Refactor methods
        public float Sigma
        {
            set
            {
                sigmaInternal = value;
                UpdateFilterWeights();
            }
        }
        public KernelDimensionsEnum KernelDimensions
        {
            set
            {
                kernelDimensionsInternal = value;
                UpdateFilterSize();
            }
        }

        private bool Horizontal { get { return horizontal; } }

        /// <summary>
        /// Sigma is set before KernelDimensions so that UpdateFilterSize, which reallocates the
        /// array, computes with the new sigma. While blurMaterial is still null the setters only
        /// fill the array, and the texture is uploaded once the material exists.
        /// </summary>
        public GaussianFilterStage(bool horizontal, KernelDimensionsEnum kernelDimensions, float sigma)
        {
            this.horizontal = horizontal;
            fullFilter = new float[(int)kernelDimensions];
            Sigma = sigma;
            KernelDimensions = kernelDimensions;

            blurMaterial = new Material("Materials/PostProcessing/Utils/GGaussianBlur");
            MaterialTextureSlot[] materialInput = new MaterialTextureSlot[1] {
                null
            };

            // Linear filtering is used for small filter sizes and point filtering for larger ones.
            m_Blit.Filter = filterSize <= 5 ? FilterMode.Linear : FilterMode.Point;
            m_Blit.CollectInput(null, null, materialInput, m_Blit.Filter);
            m_Blit.WrapMode = TextureWrapMode.Clamp;
            m_Blit.Pixel2PixelMapping = true;
            blurMaterial.SetTexture("FullFilter", new FilterTexture(0, 0, fullFilter));

            InitMaterialSlot(out materialInput);
            texOutMaterial = new Material("Materials/PostProcessing/Utils/TextureCopyVCTrue");
            texOutMaterial.SetupTextureSlots(materialInput);
        }

        /// <summary>
        /// The disposed flag makes repeat calls return early.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;

            if (m_Blit != null)
            {
                m_Blit.Dispose();
                m_Blit = null;
            }

            if (blurMaterial != null)
            {
                blurMaterial.Destroy();
                blurMaterial = null;
            }

            if (texOutMaterial != null)
            {
                texOutMaterial.Destroy();
                texOutMaterial = null;
            }

            disposed = true;
        }

        /// <summary>
        /// Horizontal stages use render pass 0 and vertical ones pass 1. The source is cleared
        /// after the blit, so the material holds no texture between calls.
        /// </summary>
        public void Blit(Texture source, RenderTarget target)
        {
            blurMaterial.SetPassProperty("SourceColor0", source);
            blurMaterial.RenderPass = Horizontal ? 0 : 1;
            m_Blit.SetMaterial(blurMaterial);
            m_Blit.Blit(target);
            blurMaterial.SetPassProperty("SourceColor0", null);
        }

        public void BlitStraightCopy(Texture source, RenderTarget target)
        {
            texOutMaterial.SetPassProperty("SourceColor0", source);
            texOutMaterial.RenderPass = 0;
            m_Blit.SetMaterial(texOutMaterial);
            m_Blit.Blit(target);
            texOutMaterial.SetPassProperty("SourceColor0", null);
        }
        /// <summary>
        /// The array is rebuilt here because its length follows the kernel size.
        /// UpdateFilterWeights keeps the array it has.
        /// </summary>
        private void UpdateFilterSize()
        {
            fullFilter = new float[(int)kernelDimensionsInternal];
            ComputeGaussian(sigmaInternal, fullFilter);
            if (blurMaterial != null)
                blurMaterial.SetTexture("FullFilter", new FilterTexture(0, 0, fullFilter));
        }
        private void UpdateFilterWeights()
        {
            ComputeGaussian(sigmaInternal, fullFilter);
            if (blurMaterial != null)
                blurMaterial.SetTexture("FullFilter", new FilterTexture(0, 0, fullFilter));
        }
        /// <summary>
        /// Sigma must be non-zero, because both divisors below are built from sigma².
        /// </summary>
        private void ComputeGaussian(float sigma, float[] fullFilter)
        {
            int size = fullFilter.Length;
            // This is integer division before the float conversion, which is exact for odd sizes;
            // 7 gives 3 and offsets −3..3.
            float halfFSize = (size - 1) / 2;
            float scaleInv = 1.0f / (2 * FMath.PI * sigma * sigma);
            float expDenominator = 2.0f * sigma * sigma;

            float sum = 0.0f;

            for (int j = 0; j < size; ++j)
            {
                float x = Horizontal ?
                      (j - halfFSize)
                    : 0;
                float y = Horizontal ?
                      0
                    : (j - halfFSize);
                // Only one of x or y is non-zero, so r is the squared offset in either direction
                // and both directions get identical weights.
                float r = (x * x + y * y);
                // The constant factors cancel in the normalization below and do not change the
                // final weights.
                float weight = 1f / 2.5f * scaleInv * FMath.Exp(-r / expDenominator);
                fullFilter[j] = weight;
                sum += weight;
            }

            // Normalizing makes the weights sum to 1. With size 3 and sigma 1 the raw values
            // 0.607, 1, 0.607 become about 0.274, 0.452, 0.274.
            for (int j = 0; j < size; ++j)
            {
                fullFilter[j] /= sum;
            }
        }
        #endregion
    }
}
