/*
 * Keeps shared ElasticEaseIn, ElasticEaseOut and ElasticEaseInOut instances in static readonly
 * fields; the class itself is not static, but every shown member is.
 */
using System.Runtime.CompilerServices;

namespace Ixtarex.Casper.Animation.Easing
{
  public class Elastic
  {
    #region Fields and Properties

    /// <summary>
    /// Each instance uses its constructor defaults, an amplitude of 1 and a frequency of 0.3.
    /// </summary>
    private static readonly ElasticEaseIn easeInInstance = new ElasticEaseIn();
    private static readonly ElasticEaseOut easeOutInstance = new ElasticEaseOut();
    private static readonly ElasticEaseInOut easeInOutInstance = new ElasticEaseInOut();

    private static ElasticEaseIn EaseInInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    private static ElasticEaseOut EaseOutInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    private static ElasticEaseInOut EaseInOutInstance { [MethodImpl(MethodImplOptions.NoInlining)] get; }

    #endregion
  }
}
