/*
 * Keeps one shared LinearEaseNone instance, built once with its parameterless constructor.
 */
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  public class Linear
  {
    #region Fields and Properties

    private static readonly LinearEaseNone easeNoneInstance = new LinearEaseNone();

    private static LinearEaseNone EaseNoneInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    #endregion
  }
}
