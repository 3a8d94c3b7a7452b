using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  /// <summary>
  /// Has no settings, so one shared instance can serve every tween.
  /// </summary>
  public partial class LinearEaseNone
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="LinearEaseNone"/> class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public LinearEaseNone() { }

    #endregion
  }
}
