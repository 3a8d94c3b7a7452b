using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  /// <summary>
  /// Has no settings, so one shared instance can serve every tween.
  /// </summary>
  public partial class QuadEaseIn
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="QuadEaseIn"/> class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public QuadEaseIn() { }

    #endregion
  }
}
