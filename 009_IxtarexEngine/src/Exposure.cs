/*
 * Measures scene brightness for auto exposure on the GPU. Each Update samples the source into a
 * 1024x1 target, builds a 64-bin histogram, and then either draws luminance and exposure into a
 * 1x1 target or, on a reset frame, computes the metered values. The first Update loads four
 * materials and returns until all of them are valid. The targets are created lazily, and Update
 * stops if any of them cannot be made. Setting a histogram bound marks the state dirty; the
 * histogram is then read back to the CPU to set _AEExposureStep1 and force a reset. OnEndScene,
 * registered as the device's end-scene callback on every Update, also requests a reset. The static
 * SkipFrame flag turns the whole update off.
 */
using Ixtarex.Collections;
using Ixtarex.Templates;
using System;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  public partial class Exposure : IDisposable
  {
    private float lightenSpeed;
    private float darkenSpeed;
    private float minExposure;
    private float maxExposure;
    private float darkIgnore;
    private float lightIgnore;
    private float histogramMinValue;
    private float histogramMaxValue;
    private const int samplesCount = 1024;
    private const int binCount = 64;
    /// <summary>
    /// Set only by the constructor argument.
    /// </summary>
    private bool canRead = true;
    private float meteredValue;
    private float meteredDark;
    private float meteredLight;
    /// <summary>
    /// Reset to 0.5 whenever the materials are created again.
    /// </summary>
    private float currentValue = 0.5f;
    private bool dirty;
    private bool reset;
    private int frameCount;
    /// <summary>
    /// Static, so one flag pauses exposure metering for every instance.
    /// </summary>
    public static bool SkipFrame;
    private RenderTarget histogramTarget;
    private RenderTarget sampleTarget;
    private RenderTarget luminanceTarget;
    private RenderTarget lastExposureTarget;
    private RenderTarget exposureTarget;
    private Texture vanDerCorputTexture;
    private Material sampleMaterial;
    private Material histogramMaterial;
    private Material luminanceMaterial;
    private Material mixMaterial;
    private Material resetMaterial;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Exposure(bool canRead)
    {
      this.canRead = canRead;
      Init();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Init()
    {
      // Reverses the 32 bits of each index to give the base-2 van der Corput sequence. For
      // example, 1 becomes 0x80000000, 2 becomes 0x40000000 and 3 becomes 0xC0000000.
      ColorBGRA[] samples = new ColorBGRA[64];
      for (int index = 0; index < 64; ++index)
      {
        uint value = (uint) index;
        uint reversed = 0U;
        for (int bit = 0; bit < 32; ++bit)
        {
          reversed = (reversed << 1) | (value & 1U);
          value >>= 1;
        }
        samples[index] = new ColorBGRA(reversed);
      }
      vanDerCorputTexture = new Texture(64, 1, TextureType.Type2D, Globals.WideFloatFormat, Memory.Yes, samples);
    }

    public Ixtarex.Engine.Time LightenHalfLife
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set => lightenSpeed = value == 0.0 ? float.PositiveInfinity : -MathHelper.Log(2f) / (float) value;
    }

    public Ixtarex.Engine.Time DarkenHalfLife
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set => darkenSpeed = value == 0.0 ? float.PositiveInfinity : -MathHelper.Log(2f) / (float) value;
    }

    public float MinExposure
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set => minExposure = value;
    }

    public float MaxExposure
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set => maxExposure = value;
    }

    public float DarkIgnore
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set => darkIgnore = value;
    }

    public float LightIgnore
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set => lightIgnore = value;
    }

    public float HistogramMinValue
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        // Marks the state dirty so that the next Update reads the histogram back and resets.
        histogramMinValue = value;
        dirty = true;
      }
    }

    public float HistogramMaxValue
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        histogramMaxValue = value;
        dirty = true;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update(RenderTarget source, Ixtarex.Engine.Time time)
    {
      if (Exposure.SkipFrame)
        return;
      // A missing, non-linear or disposed source is treated as no source. That frame then draws a
      // histogram with no input texture and takes the reset path.
      if (source?.Texture?.LinearTexture == null || (source.Texture.LinearTexture as Texture).IsDisposed)
        source = null;
      if (mixMaterial == null)
      {
        currentValue = 0.5f;
        mixMaterial = new Material("Materials/post_mix.mat", Originality.Instance);
        sampleMaterial = new Material("Materials/post_ae_sample.mat", Originality.Instance);
        histogramMaterial = new Material("Materials/post_ae_histogram.mat", Originality.Instance);
        luminanceMaterial = new Material("Materials/post_ae_luminance.mat", Originality.Instance);
        mixMaterial.Technique = nameof (Exposure);
      }
      if (!mixMaterial.Valid || !luminanceMaterial.Valid || !histogramMaterial.Valid || !sampleMaterial.Valid)
        return;
      Device.EndSceneCallback = new Action(OnEndScene);
      ++frameCount;
      PixelFormat pixelFormat = Globals.LowRenderTargetQuality ? PixelFormat.A8R8G8B8 : PixelFormat.R16F;
      RenderTarget sampleSource;
      if (source == null)
        sampleSource = null;
      else if (frameCount == 1)
        sampleSource = RenderTarget.GetBuffer(source.Width, source.Height, source.Depth, pixelFormat, Memory.Yes);
      else
        sampleSource = source;
      bool useMipMaps = sampleSource != null && sampleSource.UseMipMaps;
      // Each target is created only if it does not exist yet. The chain stops at the first
      // failure, and Update returns without drawing.
      if (!CHelpers.TryInit(ref sampleTarget, () => RenderTarget.GetBuffer(samplesCount, 1, 1, pixelFormat, Memory.Yes)) || !CHelpers.TryInit(ref histogramTarget, () => RenderTarget.GetBuffer(binCount, 1, 1, pixelFormat, Memory.Yes)) || !CHelpers.TryInit(ref luminanceTarget, () => RenderTarget.GetBuffer(64, 64, 1, pixelFormat, Memory.Yes)) || !CHelpers.TryInit(ref exposureTarget, () => RenderTarget.GetBuffer(1, 1, 1, pixelFormat, Memory.Yes)) || !CHelpers.TryInit(ref lastExposureTarget, () => RenderTarget.GetBuffer(1, 1, 1, pixelFormat, Memory.Yes)))
        return;
      if (sampleSource != null)
      {
        // Only the first-frame buffer can reach this. On later frames sampleSource is the source
        // itself, so both mip-map flags match.
        if (!useMipMaps && source.UseMipMaps)
        {
          sampleSource.Texture.Dispose();
          sampleSource.Texture = new Texture(source.Width, source.Height, source.Depth, source.Format, false, Memory.Yes);
        }
      }
      using (ShaderSave.Enter())
      {
        if (sampleSource != null)
        {
          Device.Context.SetRenderState(RenderState.CullMode, 1U);
          Device.Context.SetRenderState(RenderState.ZEnable, 0U);
          Device.Context.SetRenderState(RenderState.AlphaBlendEnable, 0U);
          Device.Context.Draw(ExposureComponent.Singleton, "GenerateSamples", sampleMaterial, sampleMaterial.Reflect, sampleSource.Texture, sampleTarget, null, false, null);
        }
        // Alpha blending is switched on for the histogram draw, and switched off for the sample
        // draw above.
        Device.Context.SetRenderState(RenderState.CullMode, 0U);
        Device.Context.SetRenderState(RenderState.ZEnable, 0U);
        Device.Context.SetRenderState(RenderState.AlphaBlendEnable, 1U);
        Material mat = histogramMaterial;
        mat.Texture1 = vanDerCorputTexture;
        mat.SetParamValue("_AEHistogramLowerBound", histogramMinValue);
        mat.SetParamValue("_AEHistogramUpperBound", histogramMaxValue);
        if (sampleSource != null)
          Device.Context.Draw(ExposureComponent.Singleton, "GenerateHistogram1024", mat, mat.Reflect, sampleTarget.Texture, histogramTarget, null, false, null);
        else
          Device.Context.Draw(ExposureComponent.Singleton, "GenerateHistogram1", mat, mat.Reflect, (Texture) null, histogramTarget, null, false, null);
        if (dirty && histogramTarget.Surface != null)
        {
          // The read-back values are scaled to sum to 1. The exposure step is then the share that
          // falls in bins 15 to 63.
          float[] histogram = new float[80];
          histogramTarget.Surface.CopyInto(null, histogram);
          float total = 0.0f;
          for (int index = 0; index < 80; ++index)
            total += histogram[index];
          for (int index = 0; index < 80; ++index)
            histogram[index] /= total;
          float exposureStep = 0.0f;
          for (int index = 15; index < 64; ++index)
            exposureStep += histogram[index];
          mixMaterial.SetParamValue("_AEExposureStep1", exposureStep);
          // Setting reset sends this same frame down the metering branch below instead of drawing
          // luminance.
          this.reset = true;
          dirty = false;
        }
        if (sampleSource != null && !this.reset)
        {
          Device.Context.Draw(ExposureComponent.Singleton, "Luminance", luminanceMaterial, luminanceMaterial.Reflect, histogramTarget, luminanceTarget, null, false, null);
          Device.Context.Draw(ExposureComponent.Singleton, "Exposure1", mixMaterial, mixMaterial.Reflect, luminanceTarget, exposureTarget, null, false, null);
          // Keeps a copy of this frame's exposure in lastExposureTarget before the render targets
          // are unbound.
          exposureTarget.Surface.CopyOnto(lastExposureTarget.Surface);
          Device.Context.SetRenderTargets(null);
          if (ExposureComponent.Singleton != null && exposureTarget != null && exposureTarget.Surface != null)
            exposureTarget.Surface.CopyInto(null, Device.EndSceneExposureValues);
        }
        else
        {
          // A reset frame uses a fixed step of 0.005 instead of the frame time.
          float deltaTime = this.reset ? 0.005f : (float) time;
          meteredValue = CHelpers.GetStepValueUshort(deltaTime, ushort.MaxValue);
          meteredDark = CHelpers.GetStepValueUshort(deltaTime, (ushort) 15);
          meteredLight = CHelpers.GetStepValueUshort(deltaTime, (ushort) 64);
          UpdateLuminanceValues();
          // The next frame goes back to drawing luminance and exposure, unless something sets
          // reset again first.
          this.reset = false;
        }
      }
    }

    public Texture CurrentTexture
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => luminanceTarget?.Texture;
    }

    public float MeteredLuminance
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => meteredValue;
    }

    public float MeteredDark
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => meteredDark;
    }

    public float MeteredLight
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => meteredLight;
    }

    public float AppliedLumiance
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get => this.currentValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateLuminanceValues()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ReleaseResources()
    {
      // Disposes all five targets and the mix and luminance materials, then nulls them. Because
      // mixMaterial is null afterwards, the next Update reloads the materials and sets the applied
      // value back to 0.5.
      if (sampleTarget != null)
        sampleTarget.Dispose();
      sampleTarget = null;
      if (histogramTarget != null)
        histogramTarget.Dispose();
      histogramTarget = null;
      if (luminanceTarget != null)
        luminanceTarget.Dispose();
      luminanceTarget = null;
      if (exposureTarget != null)
        exposureTarget.Dispose();
      exposureTarget = null;
      if (lastExposureTarget != null)
        lastExposureTarget.Dispose();
      lastExposureTarget = null;
      if (mixMaterial != null)
        mixMaterial.Dispose();
      mixMaterial = null;
      if (luminanceMaterial != null)
        luminanceMaterial.Dispose();
      luminanceMaterial = null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose() => ReleaseResources();

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Exposure() => SkipFrame = false;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnEndScene() => reset = true;
  }
}
