/*
 * Exposes the bloom settings as tokens and keeps one Bloom per render-context key. Setting a
 * property stores the token value and pushes it to every Bloom that currently exists. UpdateBloom
 * gets the Bloom for the context through BloomFor and runs it only when the static Enable flag is
 * on and that Bloom's materials are valid. OnDestroy disposes every Bloom and empties the map.
 */
using Ixtarex.Sequences;
using Ixtarex.Util;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  [KeepInHeadlessMode(false)]
  [Component("Graphics/Post Process/Bloom", false)]
  public partial class BloomComponent : Component
  {
    /// <summary>
    /// Static, so Enable switches bloom on or off for every component at once.
    /// </summary>
    [FastToken("Bloom", "Enable")]
    private static bool enable_Token;
    [FastToken("Bloom", "Intensity")]
    private float intensity_Token;
    [FastToken("Bloom", "Threshold")]
    private float threshold_Token;
    [FastToken("Bloom", "Clamp")]
    private float clamp_Token;
    [FastToken("Bloom", "Advanced")]
    private bool advanced_Token;
    [FastToken("Bloom", "Sigma")]
    private float sigma_Token;
    [FastToken("Bloom", "SigmaScale")]
    private float sigmaScale_Token;
    [FastToken("Bloom", "Sampling")]
    private BloomSampling sampling_Token;
    [FastToken("Bloom", "TailLoss")]
    private float tailLoss_Token;
    /// <summary>
    /// Keyed by renderInfo.Context, with IntPtr.Zero standing for a null renderInfo, the same key
    /// Bloom.Update uses.
    /// </summary>
    private Dictionary<IntPtr, Bloom> blooms = new Dictionary<IntPtr, Bloom>();

    [CustomFast("Bloom", "Enable")]
    public static bool Enable
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set => enable_Token = value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnCreate()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnDestroy()
    {
      // Every Bloom is disposed before the map is cleared, so the component keeps no render
      // targets after destruction.
      foreach (KeyValuePair<IntPtr, Bloom> bloom in blooms)
        bloom.Value.Dispose();
      blooms.Clear();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateBloom(RenderTarget source, RenderInfo renderInfo)
    {
      IntPtr key = renderInfo == null ? IntPtr.Zero : renderInfo.Context;
      Bloom bloom = BloomFor(key);
      // Nothing is drawn if bloom is globally off, or if any of its four materials is not yet valid.
      if (!(enable_Token && bloom.ValidMaterials))
        return;
      bloom.Update(source, renderInfo);
    }

    [FastCallback("Bloom", "Intensity", 3)]
    public float Intensity
    {
      get => intensity_Token;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        intensity_Token = value;
        foreach (KeyValuePair<IntPtr, Bloom> bloom in blooms)
          bloom.Value.Intensity = value;
      }
    }

    [FastCallback("Bloom", "Threshold", 3)]
    public float Threshold
    {
      get => threshold_Token;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        // Negative values throw, and zero is accepted.
        threshold_Token= value >= 0.0 ? value : throw new ArgumentOutOfRangeException(nameof (value), "must be greater than zero.");
        foreach (KeyValuePair<IntPtr, Bloom> bloom in blooms)
          bloom.Value.Threshold = value;
      }
    }

    [FastCallback("Bloom", "Clamp", 3)]
    public float Clamp
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        clamp_Token= value >= 0.0 ? value : throw new ArgumentOutOfRangeException(nameof (value), "must be greater than zero.");
        foreach (KeyValuePair<IntPtr, Bloom> bloom in blooms)
          bloom.Value.Clamp = value;
      }
    }

    [Ixtarex.Templates.TemplateIgnore(true)]
    [FastCallback("Bloom", "Advanced", 3)]
    public bool Advanced
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        advanced_Token = value;
        // Turning Advanced off resets the tail loss to 0.001. Turning it on writes back the stored
        // value, which leaves it unchanged.
        TailLoss = value ? tailLoss_Token : 0.001f;
      }
    }

    [FastCallback("Bloom", "Sigma", 3)]
    [VisibleIf("Advanced")]
    public float Sigma
    {
      get => sigma_Token;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        sigma_Token = value;
        foreach (KeyValuePair<IntPtr, Bloom> bloom in blooms)
          bloom.Value.Sigma = value;
      }
    }

    [FastCallback("Bloom", "SigmaScale", 3)]
    [VisibleIf("Advanced")]
    public float SigmaScale
    {
      get => sigmaScale_Token;
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        sigmaScale_Token = value;
        foreach (KeyValuePair<IntPtr, Bloom> bloom in blooms)
          bloom.Value.SigmaScale = value;
      }
    }

    [FastCallback("Bloom", "Sampling", 3)]
    [VisibleIf("Advanced")]
    public BloomSampling Sampling
    {
      [MethodImpl(MethodImplOptions.NoInlining)] set
      {
        sampling_Token = value;
        foreach (KeyValuePair<IntPtr, Bloom> bloom in blooms)
          bloom.Value.Sampling = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    [FastCallback("Bloom", "TailLoss", 3)]
    [VisibleIf("Advanced")]
    public float TailLoss
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get => tailLoss_Token;
      [MethodImpl(MethodImplOptions.NoInlining)] private set
      {
        // Stored on the component only; unlike the other setters, this one does not loop over the
        // blooms.
        tailLoss_Token= value >= 0.0 ? value : throw new ArgumentOutOfRangeException(nameof (value), "must be greater than zero.");
      }
    }
  }
}
