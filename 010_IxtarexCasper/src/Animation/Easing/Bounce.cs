/*
 * Holds one shared instance each of BounceEaseIn, BounceEaseOut and BounceEaseInOut in static
 * readonly fields, created once at type initialization.
 */
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  public static class Bounce
  {
    #region Fields and Properties

    /// <summary>
    /// All three use parameterless constructors, so no settings are passed and every instance is
    /// built the same way.
    /// </summary>
    private static readonly BounceEaseIn easeInInstance = new BounceEaseIn();
    private static readonly BounceEaseOut easeOutInstance = new BounceEaseOut();
    private static readonly BounceEaseInOut easeInOutInstance = new BounceEaseInOut();

    private static BounceEaseIn EaseInInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    private static BounceEaseOut EaseOutInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    private static BounceEaseInOut EaseInOutInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    #endregion
  }
}
