/*
 * Holds one shared instance each of QuadEaseIn, QuadEaseOut and QuadEaseInOut in static readonly
 * fields, created at type initialization.
 */
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  public class Quad
  {
    #region Fields and Properties

    /// <summary>
    /// Each instance is created with a parameterless constructor, so no settings are passed.
    /// </summary>
    private static readonly QuadEaseIn easeInInstance = new QuadEaseIn();
    private static readonly QuadEaseOut easeOutInstance = new QuadEaseOut();
    private static readonly QuadEaseInOut easeInOutInstance = new QuadEaseInOut();

    private static QuadEaseIn EaseInInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    private static QuadEaseOut EaseOutInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    private static QuadEaseInOut EaseInOutInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    #endregion
  }
}
