// Stand-in: more of the engine's Flash display object: a stage rectangle in local units, its bounds in
// stage units, and the release of what an object holds (nothing here; subclasses add their own).
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public abstract partial class DisplayObject
    {
        /// <summary>The rectangle spanned by the two corners of rect, each taken to local units.</summary>
        public Rectangle GlobalToLocal(Rectangle rect)
        {
            Vector2 a = GlobalToLocal(new Vector2(rect.Left, rect.Top)), b = GlobalToLocal(new Vector2(rect.Right, rect.Bottom));
            return new Rectangle(System.Math.Min(a.X, b.X), System.Math.Min(a.Y, b.Y), System.Math.Abs(b.X - a.X), System.Math.Abs(b.Y - a.Y));
        }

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
