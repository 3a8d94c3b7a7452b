// Stand-in: the engine's own tweener (Ixtarex.Engine.Tween.Tweener), which a woven clip's fast access calls to drop
// the tweens on its holder. This engine runs no tweens of its own (no file starts one), so there is none to remove.
namespace Ixtarex.Engine.Tween
{
    public static class Tweener
    {
        /// <summary>Removes every engine tween on target; none runs here.</summary>
        public static void RemoveTweens(object target) { }
    }
}
