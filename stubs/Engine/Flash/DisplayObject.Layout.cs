// Stand-in: members of the engine's Flash display objects that the UI's layout code uses: raising an
// object above its siblings, rectangles between coordinate spaces, bounds in another object's units
// and the stage's viewport.
using System;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public abstract partial class DisplayObject
    {
        /// <summary>Puts the object above its siblings.</summary>
        public void BringToFront()
        {
            parent?.SetChildIndex(this, parent.NumChildren - 1);
        }

        /// <summary>A rectangle in stage units, in this object's units.</summary>
        public Rectangle GlobalToLocal(Rectangle r)
        {
            var a = GlobalToLocal(new Vector2(r.X, r.Y));
            var b = GlobalToLocal(new Vector2(r.X + r.Width, r.Y + r.Height));
            return new Rectangle(a.X, a.Y, b.X - a.X, b.Y - a.Y);
        }

        /// <summary>This object's bounds in the units of targetCoordinateSpace.</summary>
        public Rectangle GetBounds(DisplayObject targetCoordinateSpace)
        {
            var b = LocalBounds;
            float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
            foreach (var corner in new[] { new Vector2(b.X, b.Y), new Vector2(b.X + b.Width, b.Y), new Vector2(b.X, b.Y + b.Height), new Vector2(b.X + b.Width, b.Y + b.Height) })
            {
                var p = targetCoordinateSpace.GlobalToLocal(LocalToGlobal(corner));
                left = System.Math.Min(left, p.X);
                top = System.Math.Min(top, p.Y);
                right = System.Math.Max(right, p.X);
                bottom = System.Math.Max(bottom, p.Y);
            }
            return new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>This object's bounds in its parent's units (its own when it has no parent).</summary>
        public Rectangle Bounds
        {
            get { return GetBounds(parent ?? (DisplayObject)this); }
        }

        /// <summary>This object's units, to move points into another object's units.</summary>
        public CoordinateSpace CoordinateSpace
        {
            get { return new CoordinateSpace(this); }
        }
    }

    /// <summary>The units of one display object.</summary>
    public sealed class CoordinateSpace
    {
        private readonly DisplayObject _owner;

        public CoordinateSpace(DisplayObject owner)
        {
            _owner = owner;
        }

        /// <summary>Where this space's origin lies in the other space: the offset that moves a point from this space into it.</summary>
        public Vector2 TransformBy(CoordinateSpace other)
        {
            return other._owner.GlobalToLocal(_owner.LocalToGlobal(new Vector2(0, 0)));
        }
    }

    public partial class Stage
    {
        /// <summary>The visible part of the stage, in stage units.</summary>
        public Rectangle LocalViewport
        {
            get { return new Rectangle(0, 0, StageWidth, StageHeight); }
        }

        /// <summary>The visible part of the stage on the screen (one stage unit a pixel here).</summary>
        public Rectangle GlobalViewport
        {
            get { return new Rectangle(0, 0, StageWidth, StageHeight); }
        }

        public Vector2 GlobalViewportSize
        {
            get { return new Vector2(StageWidth, StageHeight); }
        }
    }

    public partial class MovieClip
    {
        /// <summary>The woven classes' name for the token lookup of their base (see
        /// __ne3d4c169e652bd281002979e).</summary>
        protected static int __ExpandFastAccessData(Ixtarex.Aspects.FastTokenKey key, int level)
        {
            return __ne3d4c169e652bd281002979e(key, level);
        }

        /// <summary>The clip's bounds in its own units, measured as it shows now.</summary>
        public Rectangle Measure()
        {
            return GetBounds(this);
        }

        /// <summary>How the clip is anchored horizontally when the layout changes (the SWF's layout setting; none here).</summary>
        public object horizontalStrategy { get; set; }
    }
}
