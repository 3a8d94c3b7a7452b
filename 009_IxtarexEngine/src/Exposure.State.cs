using System.Runtime.CompilerServices;

namespace Ixtarex.Engine
{
  /// <summary>
  /// The adaptation state that ExposureComponent keeps per viewport host: the sensitivity (ISO)
  /// reached so far, the luminance window of the histogram, the last manual exposure and the
  /// histogram textures.
  /// </summary>
  public partial class Exposure
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Exposure()
      : this(true)
    {
    }

    public float Iso { get; set; } = 100f;

    public float HistogramMin { get; set; }

    public float HistogramRange { get; set; }

    public float ManualExposure { get; set; }

    /// <summary>
    /// Indexed by HistogramTextureIndices.
    /// </summary>
    public Texture[] HistogramTexture { get; } = new Texture[(int) HistogramTextureIndices.Count];
  }
}
