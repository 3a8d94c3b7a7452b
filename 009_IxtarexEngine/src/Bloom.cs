/*
 * Builds a bloom chain for one render context: a bright-pass target at the source size, then a
 * pyramid of paired blur targets, each level after the first being the previous one's size divided
 * by downscaleFactor. Update runs UpdateMaterials, which creates the four materials on first use
 * and recomputes the kernels, then records the source size for the context key. It then rebuilds
 * the targets in UpdateRenderTargets and draws one downscale pass, one horizontal blur and one
 * vertical blur per level. The state the methods share is blurCount, where -1 means "recompute the
 * level count", the five kernels, and the two target lists, which are kept the same length.
 * UpdateKernels sets blurCount back to -1 whenever kernel 0's sample count changes, so the next
 * UpdateRenderTargets resizes the pyramid.
 */
using Ixtarex.Collections;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  public partial class Bloom
  {
    /// <summary>
    /// Parameter names for up to five kernel weights; ApplyKernelParameters never writes more pairs
    /// than this list holds.
    /// </summary>
    private List<string> WeightParamStr = new List<string>(new string[5]
    {
      "_BGWeight0",
      "_BGWeight1",
      "_BGWeight2",
      "_BGWeight3",
      "_BGWeight4"
    });
    /// <summary>
    /// Offset parameter names paired index for index with WeightParamStr, so both lists must stay
    /// the same length.
    /// </summary>
    private List<string> OffsetParamStr = new List<string>(new string[5]
    {
      "_BGOffset0",
      "_BGOffset1",
      "_BGOffset2",
      "_BGOffset3",
      "_BGOffset4"
    });
    /// <summary>
    /// Horizontal blur techniques picked by kernel index when the source depth is at most 1; the
    /// last name appears twice, so indexes 4 and 5 select the same technique.
    /// </summary>
    private List<string> hBlurTechniques = new List<string>(new string[6]
    {
      "BlurH",
      "BlurH1",
      "BlurH2",
      "BlurH3",
      "BlurH4",
      "BlurH4"
    });
    private List<string> vBlurTechniques = new List<string>(new string[6]
    {
      "BlurV",
      "BlurV1",
      "BlurV2",
      "BlurV3",
      "BlurV4",
      "BlurV4"
    });
    private float intensity = 1f;
    /// <summary>
    /// Also sets the number of levels: the level-count formula divides by log(1 - threshold), so
    /// the value has to stay below 1 for that log to be defined.
    /// </summary>
    private float threshold = 0.8f;
    private float clamp = 2f;
    private bool enabled = true;
    /// <summary>
    /// Sets both the kernel length in FromSigmaLoss and the level count in UpdateRenderTargets.
    /// </summary>
    private float tailLoss = 0.001f;
    private float sigma = 2f;
    private float sigmaScale = 1f;
    private BloomSampling sampling = BloomSampling.Linear;
    private Material brightPassMaterial;
    private Material downscaleMaterial;
    private Material blurHMaterial;
    private Material blurVMaterial;
    private RenderTarget brightPassTarget;
    private List<RenderTarget> bloomBlurTargets0 = new List<RenderTarget>();
    private List<RenderTarget> bloomBlurTargets1 = new List<RenderTarget>();
    /// <summary>
    /// -1 tells UpdateRenderTargets to compute the level count from the bright-pass size before it
    /// allocates the levels.
    /// </summary>
    private int blurCount = -1;
    private int downscaleFactor = -1;
    private int brightPassDownscaleFactor = 1;
    /// <summary>
    /// Kernel 0 is built from sigma, and kernels 1 to 4 from sigmaScale; Update picks one of them
    /// per pass.
    /// </summary>
    private Bloom.LinearGaussianKernel[] kernels = new Bloom.LinearGaussianKernel[5];
    private int lastKernelSampleCount = -1;
    /// <summary>
    /// Last seen source width and height, kept per render-context key so that several contexts can
    /// share one instance without mixing their sizes.
    /// </summary>
    private Dictionary<IntPtr, int> previousSourceWidth = new Dictionary<IntPtr, int>();
    private Dictionary<IntPtr, int> previousSourceHeight = new Dictionary<IntPtr, int>();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Bloom()
    {
      // The downscale factor has to be set before any targets are built, and the kernels have to
      // exist before UpdateKernels runs. That call returns at once here because the materials are
      // still null.
      ResetDownscaleFactor();
      for (int index = 0; index < 5; ++index)
        kernels[index] = new Bloom.LinearGaussianKernel();
      UpdateKernels();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void UpdateMaterials()
    {
      // Each material is created only once. All four subscribe material_DataChanged, so any change
      // to their data rebuilds the kernels.
      if (brightPassMaterial == null)
      {
        brightPassMaterial = new Material();
        brightPassMaterial.Technique = "BrightPass";
        brightPassMaterial.DataChanged += new Action(material_DataChanged);
      }
      if (downscaleMaterial == null)
      {
        downscaleMaterial = new Material();
        downscaleMaterial.Technique = "Downscale2";
        downscaleMaterial.DataChanged += new Action(material_DataChanged);
      }
      if (blurHMaterial == null)
      {
        blurHMaterial = new Material();
        blurHMaterial.DataChanged += new Action(material_DataChanged);
      }
      if (blurVMaterial == null)
      {
        blurVMaterial = new Material();
        blurVMaterial.DataChanged += new Action(material_DataChanged);
      }
      UpdateKernels();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void material_DataChanged() => UpdateKernels();

    public bool ValidMaterials
    {
      // False while any of the four materials is missing or not yet valid; BloomComponent skips
      // Update in that case.
      [MethodImpl(MethodImplOptions.NoInlining)] get => brightPassMaterial?.Valid == true && downscaleMaterial?.Valid == true && blurVMaterial?.Valid == true && blurHMaterial?.Valid == true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update(RenderTarget source, RenderInfo renderInfo)
    {
      UpdateMaterials();
      // A null renderInfo maps to IntPtr.Zero, so every caller without a context shares one size
      // entry.
      IntPtr contextKey = renderInfo == null ? IntPtr.Zero : renderInfo.Context;
      int previousWidth = 0;
      // The blur count is only adjusted against a previous size when this context has been seen
      // before; on the first call the size is simply stored.
      if (previousSourceWidth.TryGetValue(contextKey, out previousWidth))
        blurCount = CHelpers.Repitition(blurCount, previousWidth, source.Width);
      previousSourceWidth[contextKey] = source.Width;
      int previousHeight = 0;
      if (previousSourceHeight.TryGetValue(contextKey, out previousHeight))
        blurCount = CHelpers.Repitition(blurCount, previousHeight, source.Height);
      previousSourceHeight[contextKey] = source.Height;
      // This has to run before the pass loop, because the loop indexes brightPassTarget and both
      // target lists.
      UpdateRenderTargets(source, renderInfo);
      using (ShaderSave.Enter())
      {
        // The bright-pass target has the same size as the source, so the integral scale is exact:
        // for example 1920/1920 gives a scale of 1.
        CorrectUv(brightPassMaterial, source.Texture, brightPassTarget.Texture, brightPassDownscaleFactor == 1);
        IDeviceBuffer context = Device.Context;
        // Each pass blurs into the next level, so the last level is written and not read.
        for (int index = 0; index < blurCount - 1; ++index)
        {
          Texture texture;
          // The UV source is the frame itself on pass 0 and the first horizontal-blur target on
          // pass 1. From pass 2 on it is the previous level's vertical-blur result.
          switch (index)
          {
            case 0:
              texture = source.Texture;
              break;
            case 1:
              texture = bloomBlurTargets1[0].Texture;
              break;
            default:
              texture = bloomBlurTargets0[index - 1].Texture;
              break;
          }
          CorrectUv(downscaleMaterial, texture, bloomBlurTargets0[index < 2 ? 0 : index].Texture);
          // Maps the pass number to a kernel slot; adding one moves the slot past the pass index
          // that Repitition returns.
          int kernelIndex = CHelpers.Repitition(index - 1, blurCount - 2) + 1;
          // A kernel with one paired sample switches the bright-pass and downscale materials to
          // their alpha techniques. Any other count switches them back, so the technique is set
          // again on every pass.
          if (kernels[kernelIndex].SampleCount == 1)
          {
            brightPassMaterial.Technique = "BrightPassAlpha";
            downscaleMaterial.Technique = "Downscale2Alpha";
          }
          else
          {
            brightPassMaterial.Technique = "BrightPass";
            downscaleMaterial.Technique = "Downscale2";
          }
          // Pass 0 reads the bright-pass target and writes level 0. Pass 1 reads level 0 and
          // writes the horizontal target of level 0. Pass n reads level n-1 and writes level n.
          RenderTarget passSource;
          switch (index)
          {
            case 0:
              passSource = brightPassTarget;
              break;
            case 1:
              passSource = bloomBlurTargets0[0];
              break;
            default:
              passSource = bloomBlurTargets0[index - 1];
              break;
          }
          RenderTarget passTarget;
          switch (index)
          {
            case 0:
              passTarget = bloomBlurTargets0[0];
              break;
            case 1:
              passTarget = bloomBlurTargets1[0];
              break;
            default:
              passTarget = bloomBlurTargets0[index];
              break;
          }
          // Only pass 0 draws with the bright-pass material; every later pass draws with the
          // downscale material.
          context.Draw(BloomComponent.Current, (index == 0 ? brightPassMaterial : downscaleMaterial).Technique, index == 0 ? brightPassMaterial : downscaleMaterial, index == 0 ? brightPassMaterial.Reflect : downscaleMaterial.Reflect, passSource, passTarget, null, false, renderInfo);
          ApplyKernelParameters(blurHMaterial, kernels[kernelIndex]);
          // The horizontal blur is told the size of its own target, and the vertical blur the size
          // of the next level it writes to.
          blurHMaterial.SetParamValue("_BGCurrentSize", new Vector3(bloomBlurTargets1[index].Width, bloomBlurTargets1[index].Height, 0.0f));
          ApplyKernelParameters(blurVMaterial, kernels[kernelIndex]);
          blurVMaterial.SetParamValue("_BGCurrentSize", new Vector3(bloomBlurTargets0[index + 1].Width, bloomBlurTargets0[index + 1].Height, 0.0f));
          // Sources deeper than 1 use the RGB blur techniques whatever the kernel is.
          bool lowDepth = source.Depth <= 1;
          blurHMaterial.Technique = lowDepth ? hBlurTechniques[kernelIndex] : "BlurHRGB";
          blurVMaterial.Technique = lowDepth ? vBlurTechniques[kernelIndex] : "BlurVRGB";
          // The horizontal blur writes bloomBlurTargets1[index] and the vertical blur reads it
          // back into level index+1. This is why the loop stops at blurCount - 1.
          context.Draw(BloomComponent.Current, blurHMaterial.Technique, blurHMaterial, blurHMaterial.Reflect, downscaleMaterial.Texture, bloomBlurTargets1[index], null, false, renderInfo);
          context.Draw(BloomComponent.Current, blurVMaterial.Technique, blurVMaterial, blurVMaterial.Reflect, bloomBlurTargets1[index], bloomBlurTargets0[index + 1], null, false, renderInfo);
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateKernels()
    {
      // Kernels are only rebuilt once all materials are valid and both blur materials hold a
      // non-zero _BGCurrentSize. Until Update has written those sizes, this method does nothing.
      if (!ValidMaterials)
        return;
      blurHMaterial.GetParamValue("_BGCurrentSize", out Vector3 horizontalSize);
      blurVMaterial.GetParamValue("_BGCurrentSize", out Vector3 verticalSize);
      if (horizontalSize.x == 0.0 || horizontalSize.y == 0.0 || verticalSize.x == 0.0 || verticalSize.y == 0.0)
        return;
      // Kernel 0's sample count is taken before the rebuild so it can be compared afterwards.
      int sampleCount = kernels[0].SampleCount;
      switch (sampling)
      {
        case BloomSampling.Linear:
          // In linear mode kernel 0 grows until its tail falls below tailLoss. Kernels 1 to 4 use
          // sigma (2 + buffer offset) * sigmaScale. Once a kernel has collapsed to one paired
          // sample, every later kernel is built with size 1 instead.
          Bloom.LinearGaussianKernel.FromSigmaLoss(kernels[0], sigma, tailLoss);
          for (int index = 1; index < 5; ++index)
          {
            if (index == 1 || kernels[index - 1].SampleCount != 1)
              Bloom.LinearGaussianKernel.FromSigmaLoss(kernels[index], (float) ((2.0 + (index == 1 ? Globals.BufferOffsetX : Globals.BufferOffsetY)) * sigmaScale), tailLoss);
            else
              Bloom.LinearGaussianKernel.FromSigmaSize(kernels[index], 0.1f, 1);
          }
          blurCount = 6;
          break;
        case BloomSampling.Sin:
          Bloom.LinearGaussianKernel.FromSigmaSize(kernels[0], sigma, 3);
          for (int index = 1; index < 5; ++index)
            Bloom.LinearGaussianKernel.FromSigmaSize(kernels[index], (float) ((2.0 + (index == 1 ? Globals.BufferOffsetX : Globals.BufferOffsetY)) * sigmaScale), 3);
          blurCount = 6;
          break;
        // Poisson and Screen modes rebuild only kernel 0 and use two levels.
        case BloomSampling.Poisson:
          kernels[0].Initialize(3, 1f);
          blurCount = 2;
          break;
        case BloomSampling.Screen:
          kernels[0].Initialize(1, 1f);
          blurCount = 2;
          break;
      }
      // Every call writes the same parameter names, so the values left behind are those of the
      // last kernel until Update applies the kernel for each pass.
      for (int index = 0; index < 5; ++index)
      {
        ApplyKernelParameters(blurHMaterial, kernels[index]);
        ApplyKernelParameters(blurVMaterial, kernels[index]);
      }
      // An unchanged sample count keeps blurCount. A changed count sets it to -1, which makes
      // UpdateRenderTargets recompute the pyramid.
      if (sampleCount == kernels[0].SampleCount)
        return;
      blurCount = -1;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ApplyKernelParameters(Material material, Bloom.LinearGaussianKernel kernel)
    {
      // Writes weight and offset pairs starting at index 0. If a kernel has more weights than
      // there are parameter names, the extra weights are dropped.
      for (int index = 0; index < kernel.Weights.Count && index < WeightParamStr.Count; ++index)
      {
        material.SetParamValue(WeightParamStr[index], kernel.Weights[index]);
        material.SetParamValue(OffsetParamStr[index], kernel.Offsets[index]);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateRenderTargets(RenderTarget source, RenderInfo renderInfo)
    {
      // A change in kernel 0's sample count forces the level count to be recomputed, even when
      // UpdateKernels did not run.
      if (lastKernelSampleCount != kernels[0].SampleCount)
      {
        blurCount = -1;
        lastKernelSampleCount = kernels[0].SampleCount;
      }
      // The pyramid is rebuilt when there is no bright-pass target, when the source size changed,
      // or when more levels are needed than exist. If fewer levels are needed, the surplus is
      // trimmed instead.
      if (brightPassTarget == null || source.Width != brightPassTarget.Width || source.Height != brightPassTarget.Height || blurCount > bloomBlurTargets0.Count)
      {
        ReleaseTargets();
        brightPassTarget = RenderTarget.GetBuffer(source.Width / brightPassDownscaleFactor, source.Height / brightPassDownscaleFactor, source.Depth, source.Format, source.UseMultisampling, source.UseMipMaps, source.AutomaticResolve);
        brightPassTarget.Tag = BloomComponent.Current;
        if (blurCount < 0)
          blurCount = System.Math.Max((int) (MathHelper.Log((float) System.Math.Max(System.Math.Max(brightPassTarget.Width, brightPassTarget.Height) * tailLoss, 2.3842550138569951E-07)) / MathHelper.Log(1f - threshold)) + 1, 2);
        RenderTarget previousLevel = brightPassTarget;
        for (int index = 0; index < blurCount; ++index)
        {
          // Level 0 matches the bright-pass size, and each later level divides the previous one
          // with integer division: 1920 becomes 1920, 960, 480 and so on.
          int width = (index == 0 ? previousLevel.Width : previousLevel.Width / downscaleFactor) / 1;
          int height = (index == 0 ? previousLevel.Height : previousLevel.Height / downscaleFactor) / 1;
          RenderTarget blurTarget0 = RenderTarget.GetBuffer(width, height, source.Depth, source.Format, source.UseMipMaps, source.AutomaticResolve);
          blurTarget0.Tag = BloomComponent.Current;
          bloomBlurTargets0.Add(blurTarget0);
          RenderTarget blurTarget1 = RenderTarget.GetBuffer(width, height, source.Depth, source.Format, source.UseMultisampling, source.UseMipMaps, source.AutomaticResolve);
          blurTarget1.Tag = BloomComponent.Current;
          bloomBlurTargets1.Add(blurTarget1);
          previousLevel = blurTarget0;
        }
      }
      else if (blurCount < bloomBlurTargets0.Count)
      {
        // Trims from the end and disposes both lists' targets together, so the two lists stay the
        // same length.
        for (int count = bloomBlurTargets0.Count; count > blurCount; --count)
        {
          using (bloomBlurTargets0[count - 1])
            bloomBlurTargets0.RemoveAt(count - 1);
          using (bloomBlurTargets1[count - 1])
            bloomBlurTargets1.RemoveAt(count - 1);
        }
      }
      ReleaseMaterials();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CorrectUv(Material material, Texture source, Texture target, bool integralScale = false)
    {
      Vector2 sourceSize = new Vector2(source.Width, source.Height);
      Vector2 scale;
      // The truncated ratio gets 0.001 added first, so a ratio just below an integer, such as
      // 1.9995, still becomes 2.
      if (integralScale)
        scale = new Vector2((float) (int) ((double) source.Width / (double) target.Width + 1.0 / 1000.0), (float) (int) ((double) source.Height / (double) target.Height + 1.0 / 1000.0));
      else
        scale = new Vector2((float) source.Width / (float) target.Width, (float) source.Height / (float) target.Height);
      Vector2 direction = new Vector2(Globals.TextureDirectionUv ? 1f : -1f, Globals.TextureDirectionUv ? 1f : -1f);
      material.SetParamValue("_BGCurrentSize", new Vector3(sourceSize.x, sourceSize.y, 0.0f));
      material.SetParamValue("_BGDownscaleFactor", new Vector3(scale.x, scale.y, 0.0f));
      // Both direction components follow the same flag, so _BGDirUv is written only when
      // TextureDirectionUv is false.
      if (direction != new Vector2(1f, 1f))
        material.SetParamValue("_BGDirUv", Globals.TextureDirectionUv ? new Vector3(0.0f, 0.0f, 0.0f) : new Vector3(0.0f, 0.0f, 2f));
      // Overwrites the size written above, so the material ends up holding the size of the first
      // blur level.
      material.SetParamValue("_BGCurrentSize", new Vector3(bloomBlurTargets1[0].Width, bloomBlurTargets1[0].Height, 0.0f));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ReleaseMaterials()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ReleaseTargets()
    {
      if (brightPassTarget != null)
        brightPassTarget.Dispose();
      brightPassTarget = null;
      // Removes the last entry first, disposing the matching entries of both lists together.
      for (int count = bloomBlurTargets0.Count; count > 0; --count)
      {
        using (bloomBlurTargets0[count - 1])
          bloomBlurTargets0.RemoveAt(count - 1);
        using (bloomBlurTargets1[count - 1])
          bloomBlurTargets1.RemoveAt(count - 1);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void Dispose()
    {
      ReleaseTargets();
      ReleaseMaterials();
    }

    public float Intensity
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => intensity = value;
    }

    public float Threshold
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => threshold = value;
    }

    public float Clamp
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => clamp = value;
    }

    public bool Enabled
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => enabled = value;
    }

    public float TailLoss
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => tailLoss;
    }

    public float Sigma
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => sigma = value;
    }

    public float SigmaScale
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => sigmaScale = value;
    }

    public BloomSampling Sampling
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => sampling = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ResetDownscaleFactor() => downscaleFactor = 2;

    public class LinearGaussianKernel
    {
      private int kernelSize;
      private int sampleCount;
      private float sigma;
      private List<float> weights = new List<float>();
      private List<float> offsets = new List<float>();
      private float loss;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void FromSigmaLoss(Bloom.LinearGaussianKernel setData, float sigma, float maxLoss)
      {
        int kernelSize;
        // Grows the size until the Gaussian density at that distance drops below 2 * maxLoss. For
        // sigma 2 and loss 0.001 the peak is about 0.1995: at 6 the density is about 0.0022, which
        // is still too high, and at 7 it is about 0.0004, so the size is 7.
        for (kernelSize = 1; 1.0 / ((double) MathHelper.Sqrt(MathHelper.TwoPi) * (double) sigma) * MathHelper.Exp((float) -((kernelSize * kernelSize) / (2.0 * sigma * sigma))) >= maxLoss * 2.0; )
          ++kernelSize;
        setData.Initialize(kernelSize, sigma);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void FromSigmaSize(Bloom.LinearGaussianKernel setData, float sigma, int kernelSize)
      {
        setData.Initialize(kernelSize, sigma);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal void Initialize(int size, float sigma)
      {
        // Returns early when the size and sigma are unchanged, so calling this on every kernel
        // rebuild is cheap.
        if (kernelSize == size && this.sigma == sigma)
          return;
        Weights.Clear();
        Offsets.Clear();
        KernelSize = size;
        Sigma = sigma;
        SampleCount = 0;
        Loss = 0.0f;
        double normalization = (double) MathHelper.Sqrt(MathHelper.TwoPi) * (double) sigma;
        Weights.Add((float) (1.0 / normalization));
        Offsets.Add(0.0f);
        // Adjacent taps are merged in pairs (1,2), (3,4) and so on while the pair fits in the
        // size. Size 7 gives three pairs plus the centre weight, size 3 gives one pair, and size 1
        // gives none.
        for (int index = 1; index + 2 <= size; index += 2)
        {
          double weight1 = 1.0 / normalization * MathHelper.Exp((float) -((index * index) / (2.0 * sigma * sigma)));
          double weight2 = 1.0 / normalization * MathHelper.Exp((float) -(((index + 1) * (index + 1)) / (2.0 * sigma * sigma)));
          double weight = weight1 + weight2;
          Weights.Add((float) weight);
          // The pair's weighted centre is halved and then shifted by a constant. For sigma 2 the
          // pair (1,2) has relative weights 0.8825 and 0.6065, which gives a centre of 1.407 and
          // 0.704 after halving.
          Offsets.Add((float) ((index * weight1 + (index + 1) * weight2) / weight / 2.0 - 0.100000001490116));
          ++SampleCount;
        }
        double weightSum = 0.0;
        double weightedOffsetSum = 0.0;
        for (int index = 0; index < Weights.Count; ++index)
        {
          weightSum += Weights[index];
          weightedOffsetSum += (double) Weights[index] * (double) Offsets[index];
        }
        // The weights are scaled to sum to 1, and the offsets are divided by the weight-weighted
        // offset sum.
        for (int index = 0; index < Weights.Count; ++index)
          Weights[index] = (float) (Weights[index] / weightSum);
        for (int index = 0; index < Offsets.Count; ++index)
          Offsets[index] = (float) (Offsets[index] / weightedOffsetSum);
      }

      public int KernelSize
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => kernelSize;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set => kernelSize = value;
      }

      public int SampleCount
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => sampleCount;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set => sampleCount = value;
      }

      public float Sigma
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => sigma;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set => sigma = value;
      }

      public List<float> Weights
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => weights;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set => weights = value;
      }

      public List<float> Offsets
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => offsets;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set => offsets = value;
      }

      public float Loss
      {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => loss;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set => loss = value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public LinearGaussianKernel()
      {
      }
    }
  }
}
