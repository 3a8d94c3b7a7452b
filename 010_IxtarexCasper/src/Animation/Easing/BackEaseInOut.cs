using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  /// <summary>
  /// Back ease-in-out settings. Amplitude can be written from outside but not read, and the two
  /// factors are fixed.
  /// </summary>
  public class BackEaseInOut
  {
    #region Fields and Properties

    private const float AmplitudeFactor = 0.7625f;
    private const float InverseFactor = 0.6557377f;

    private float amplitude;

    public float Amplitude { [MethodImpl(MethodImplOptions.NoInlining)] set => amplitude = value; }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BackEaseInOut"/> class.
    /// </summary>
    /// <param name="amplitude">The amplitude.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BackEaseInOut(float amplitude = 1.70158f)
    {
      this.amplitude = amplitude;
    }

    #endregion
  }
}
