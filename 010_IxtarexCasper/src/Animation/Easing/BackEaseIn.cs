using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  /// <summary>
  /// Back ease-in settings. Amplitude can be written through the constructor or the property but
  /// not read from outside.
  /// </summary>
  public class BackEaseIn
  {
    #region Fields and Properties

    private float amplitude;

    public float Amplitude { [MethodImpl(MethodImplOptions.NoInlining)] set => amplitude = value; }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BackEaseIn"/> class.
    /// </summary>
    /// <param name="amplitude">The amplitude.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BackEaseIn(float amplitude = 1.70158f)
    {
      this.amplitude = amplitude;
    }

    #endregion
  }
}
