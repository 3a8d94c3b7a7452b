using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  /// <summary>
  /// Has no settings, so one shared instance can serve every tween.
  /// </summary>
  public partial class BounceEaseInOut
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BounceEaseInOut"/> class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BounceEaseInOut() { }

    #endregion
  }
}
