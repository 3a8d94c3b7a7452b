using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  /// <summary>
  /// Has no settings, so one shared instance can serve every tween.
  /// </summary>
  public partial class QuadEaseOut
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="QuadEaseOut"/> class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public QuadEaseOut() { }

    #endregion
  }
}
