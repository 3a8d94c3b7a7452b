// Stand-in: more of the engine's Flash display object: its bounds in stage units, and the release of
// what an object holds (nothing here; subclasses add their own).
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public abstract partial class DisplayObject
    {
        /// <summary>The object's bounds in stage units.</summary>
        public Rectangle WorldBounds
        {
            get
            {
                var b = LocalBounds;
                Vector2 a = LocalToGlobal(new Vector2(b.Left, b.Top)), c = LocalToGlobal(new Vector2(b.Right, b.Bottom));
                return new Rectangle(System.Math.Min(a.X, c.X), System.Math.Min(a.Y, c.Y), System.Math.Abs(c.X - a.X), System.Math.Abs(c.Y - a.Y));
            }
        }

        public virtual void Dispose()
        {
        }
    }
}
