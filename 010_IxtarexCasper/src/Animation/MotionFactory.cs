using Ixtarex.Casper.Animation;
using Ixtarex.Casper.Animation.Easing;

namespace Ixtarex.Casper
{
    /// <summary>The eases the baseball screens' motions name.</summary>
    public static class MotionFactory
    {
        public static readonly Tween.EaseDelegate EaseOut = new QuadEaseOut().Ease;
    }
}
