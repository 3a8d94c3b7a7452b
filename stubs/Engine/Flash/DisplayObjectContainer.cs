// Stand-in: the engine's Flash display containers (flash.display): children in drawing order, bottom
// first; putting a child in or out sends added/removed and, on stage, the stage events down the tree.
using System;
using System.Collections.Generic;
using System.Linq;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class DisplayObjectContainer : InteractiveObject
    {
        private readonly List<DisplayObject> _children = new List<DisplayObject>();

        /// <summary>Whether touches can target what this container holds.</summary>
        public bool MouseChildren { get; set; } = true;

        public int NumChildren
        {
            get { return _children.Count; }
        }

        public IReadOnlyList<DisplayObject> Children
        {
            get { return _children; }
        }

        public T AddChild<T>(T child) where T : DisplayObject
        {
            return AddChildAt(child, child.parent == this ? _children.Count - 1 : _children.Count);
        }

        public T AddChildAt<T>(T child, int index) where T : DisplayObject
        {
            if (child == this)
                throw new ArgumentException("A container cannot hold itself.", nameof(child));
            if (child.parent == this)
            {
                SetChildIndex(child, index);
                return child;
            }
            child.parent?.RemoveChild(child);
            _children.Insert(System.Math.Min(System.Math.Max(index, 0), _children.Count), child);
            child.parent = this;
            child.DispatchEvent(Event.Added, new DisplayObject.AddedEventArgs());
            if (Stage != null)
                child.StageChanged(true);
            DispatchEvent(ChildAddedEvent, new DisplayListEventArgs(child));
            return child;
        }

        public T RemoveChild<T>(T child) where T : DisplayObject
        {
            if (child == null || child.parent != this)
                return child;
            // Sent while the child is still in place, so its handlers can reach the stage.
            child.DispatchEvent(Event.Removed, new DisplayObject.RemovedEventArgs());
            if (Stage != null)
                child.StageChanged(false);
            if (child.parent == this)
            {
                _children.Remove(child);
                child.parent = null;
            }
            return child;
        }

        public DisplayObject RemoveChildAt(int index)
        {
            return RemoveChild(_children[index]);
        }

        public void RemoveAllChildren()
        {
            while (_children.Count > 0)
                RemoveChild(_children[_children.Count - 1]);
        }

        /// <summary>The children that are of type T, bottom first.</summary>
        public IEnumerable<T> GetChildren<T>() where T : DisplayObject
        {
            return _children.OfType<T>().ToList();
        }

        public DisplayObject GetChildAt(int index)
        {
            return _children[index];
        }

        /// <summary>A new instance of the library symbol of that name, added on top. The art's library is not
        /// here: the instance is a blank clip under the symbol's name.</summary>
        public DisplayObject AddChild(string symbolName)
        {
            return AddChild(new MovieClip { Name = symbolName });
        }

        /// <summary>The first child with that name; children's children are not searched.</summary>
        public DisplayObject GetChildByName(string name)
        {
            return _children.FirstOrDefault(c => c.Name == name);
        }

        /// <summary>The first child with that name, as a T (null when it is none).</summary>
        public T GetChildByName<T>(string name) where T : DisplayObject
        {
            return GetChildByName(name) as T;
        }

        public int GetChildIndex(DisplayObject child)
        {
            return _children.IndexOf(child);
        }

        public void SetChildIndex(DisplayObject child, int index)
        {
            if (!_children.Remove(child))
                throw new ArgumentException("Not a child of this container.", nameof(child));
            _children.Insert(System.Math.Min(System.Math.Max(index, 0), _children.Count), child);
        }

        public bool Contains(DisplayObject child)
        {
            for (var o = child; o != null; o = o.parent)
                if (o == this)
                    return true;
            return false;
        }

        public override Rectangle LocalBounds
        {
            get
            {
                var bounds = OwnBounds;
                foreach (var child in _children)
                {
                    if (!child.Visible)
                        continue;
                    var b = child.LocalBounds;
                    if (b.Width == 0 && b.Height == 0)
                        continue;
                    Vector2 a = child.LocalToParent(new Vector2(b.Left, b.Top)), c = child.LocalToParent(new Vector2(b.Right, b.Bottom));
                    bounds = bounds.Union(new Rectangle(System.Math.Min(a.X, c.X), System.Math.Min(a.Y, c.Y), System.Math.Abs(c.X - a.X), System.Math.Abs(c.Y - a.Y)));
                }
                return bounds;
            }
        }

        internal override void StageChanged(bool onStage)
        {
            base.StageChanged(onStage);
            foreach (var child in _children.ToList())
            {
                if (child.parent == this)
                    child.StageChanged(onStage);
            }
        }
    }

    /// <summary>A container with a drawing surface.</summary>
    public partial class Sprite : DisplayObjectContainer
    {
        private Graphics _graphics;

        public Graphics Graphics
        {
            get { return _graphics ?? (_graphics = new Graphics()); }
        }

        protected internal override Rectangle OwnBounds
        {
            get { return ExplicitHitRect ?? _graphics?.Bounds ?? default(Rectangle); }
        }
    }

    /// <summary>A display object with only a drawing surface.</summary>
    public partial class Shape : DisplayObject
    {
        public Graphics Graphics { get; } = new Graphics();

        protected internal override Rectangle OwnBounds
        {
            get { return ExplicitHitRect ?? Graphics.Bounds; }
        }
    }

    /// <summary>The drawing commands of a sprite or shape, kept as filled rectangles.</summary>
    public partial class Graphics
    {
        /// <summary>A filled rectangle: its colour, or the bitmap and its mapping.</summary>
        public struct Fill
        {
            public Rectangle Rect;
            public Color32 Color;
            public BitmapData Bitmap;
            public object BitmapMapping;
        }

        private readonly List<Fill> _fills = new List<Fill>();
        private Fill _current;

        public IReadOnlyList<Fill> Fills
        {
            get { return _fills; }
        }

        public uint LineColor { get; private set; }
        public float LineThickness { get; private set; }

        public Rectangle Bounds
        {
            get { return _fills.Aggregate(default(Rectangle), (b, f) => b.Union(f.Rect)); }
        }

        public void Clear()
        {
            _fills.Clear();
            _lines.Clear();
            _current = default(Fill);
        }

        /// <summary>Fills what follows with color (0xRRGGBB, or 0xAARRGGBB with the alpha given).</summary>
        public void BeginFill(uint color, float alpha = 1)
        {
            var c = Color32.FromARGB(color);
            if (color <= 0xFFFFFF)
                c.A = (byte)System.Math.Round(alpha * 255);
            BeginFill(c);
        }

        public void BeginFill(Color32 color)
        {
            _current = new Fill { Color = color };
        }

        public void BeginBitmapFill(BitmapData bitmap, Rectangle source, bool repeat)
        {
            _current = new Fill { Bitmap = bitmap, BitmapMapping = source };
        }

        public void BeginBitmapFill(BitmapData bitmap, Matrix mapping, bool repeat)
        {
            _current = new Fill { Bitmap = bitmap, BitmapMapping = mapping };
        }

        public void LineStyle(uint color, float thickness)
        {
            LineColor = color;
            LineThickness = thickness;
        }

        public void DrawRect(float x, float y, float width, float height)
        {
            DrawRect(new Rectangle(x, y, width, height));
        }

        public void DrawRect(Rectangle rect)
        {
            var fill = _current;
            fill.Rect = rect;
            _fills.Add(fill);
        }

        public void EndFill()
        {
            _current = default(Fill);
        }
    }

    // A shape made in one line (masks): made with the engine's two creation flags, placed, given a filled rectangle.
    public partial class Shape
    {
        public Shape()
        {
        }

        /// <summary>The engine's two creation flags; no caller shows what they stand for, so they are kept.</summary>
        public Shape(bool flag1, bool flag2)
        {
            Flags = (flag1, flag2);
        }

        public (bool, bool) Flags { get; }

        public Shape XYPosition(float x, float y)
        {
            X = x;
            Y = y;
            return this;
        }

        /// <summary>A width x height rectangle at the shape's origin, filled with fillColor (0xRRGGBB); a line
        /// colour below 0 draws no line.</summary>
        public Shape DrawRectangle(float width, float height, int lineColor, uint fillColor)
        {
            if (lineColor >= 0)
                Graphics.LineStyle((uint)lineColor, 1f);
            Graphics.BeginFill(fillColor);
            Graphics.DrawRect(0f, 0f, width, height);
            Graphics.EndFill();
            return this;
        }
    }

    public partial class Sprite
    {
        public Sprite()
        {
        }

        /// <summary>A sprite with a name.</summary>
        public Sprite(string name)
        {
            Name = name;
        }
    }
}
