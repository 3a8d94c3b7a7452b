/*
 * Holds one shared instance each of BackEaseIn, BackEaseOut and BackEaseInOut in static readonly
 * fields, created once at type initialization.
 */
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  public static class Back
  {
    #region Fields and Properties

    /// <summary>
    /// Each instance is built with its constructor's default amplitude argument, so all three start
    /// with the same amplitude.
    /// </summary>
    private static readonly BackEaseIn easeInInstance = new BackEaseIn();
    private static readonly BackEaseOut easeOutInstance = new BackEaseOut();
    private static readonly BackEaseInOut easeInOutInstance = new BackEaseInOut();

    private static BackEaseIn EaseInInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    private static BackEaseOut EaseOutInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    private static BackEaseInOut EaseInOutInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    #endregion
  }
}
