// Stand-in: the engine's Flash display objects (flash.display): the display list with its transforms,
// stage events and bounds. Nothing is drawn; the values are kept for the stand-in renderer.
using System;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Filters;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    /// <summary>A display list event; Type is its name.</summary>
    public partial class Event : EventArgs
    {
        public const string AddedToStage = "addedToStage";
        public const string RemovedFromStage = "removedFromStage";
        public const string Added = "added";
        public const string Removed = "removed";

        public Event(string type)
        {
            Type = type;
        }

        public string Type { get; }
    }

    public abstract partial class DisplayObject : EventDispatcher
    {
        /// <summary>Sent to an object when it is put in a container.</summary>
        public class AddedEventArgs : Event
        {
            public const string ADDED = Added;

            public AddedEventArgs() : base(ADDED) { }
        }

        /// <summary>Sent to an object when it is taken out of its container.</summary>
        public class RemovedEventArgs : Event
        {
            public const string REMOVED = Removed;

            public RemovedEventArgs() : base(REMOVED) { }
        }

        private float _x, _y, _z, _scaleX = 1, _scaleY = 1, _scaleZ = 1, _rotationX, _rotationY, _rotationZ;
        private Filter[] _filters = new Filter[0];

        internal DisplayObjectContainer parent;

        public string Name { get; set; }

        /// <summary>The container; setting it moves the object to the top of that container.</summary>
        public DisplayObjectContainer Parent
        {
            get { return parent; }
            set
            {
                if (value == parent)
                    return;
                if (value == null)
                    parent.RemoveChild(this);
                else
                    value.AddChild(this);
            }
        }

        /// <summary>The stage above this object, null while it is off stage.</summary>
        public Stage Stage
        {
            get { return this as Stage ?? parent?.Stage; }
        }

        public virtual float X { get { return _x; } set { _x = value; } }
        public virtual float Y { get { return _y; } set { _y = value; } }
        public virtual float Z { get { return _z; } set { _z = value; } }
        public virtual float ScaleX { get { return _scaleX; } set { _scaleX = value; } }
        public virtual float ScaleY { get { return _scaleY; } set { _scaleY = value; } }
        public virtual float ScaleZ { get { return _scaleZ; } set { _scaleZ = value; } }
        public virtual float RotationX { get { return _rotationX; } set { _rotationX = value; } }
        public virtual float RotationY { get { return _rotationY; } set { _rotationY = value; } }

        /// <summary>Rotation in the screen plane, in degrees.</summary>
        public virtual float RotationZ { get { return _rotationZ; } set { _rotationZ = value; } }

        public Vector3 Translation
        {
            get { return new Vector3(X, Y, Z); }
            set { X = value.X; Y = value.Y; Z = value.Z; }
        }

        public Vector3 Scale
        {
            get { return new Vector3(ScaleX, ScaleY, ScaleZ); }
            set { ScaleX = value.X; ScaleY = value.Y; ScaleZ = value.Z; }
        }

        /// <summary>Rotations about X, Y and Z, in degrees.</summary>
        public Vector3 Rotation
        {
            get { return new Vector3(RotationX, RotationY, RotationZ); }
            set { RotationX = value.X; RotationY = value.Y; RotationZ = value.Z; }
        }

        public Point Position
        {
            get { return new Point(X, Y); }
            set { X = value.X; Y = value.Y; }
        }

        public virtual float Alpha { get; set; } = 1;

        public virtual bool Visible { get; set; } = true;

        /// <summary>The object whose shape clips this one.</summary>
        public DisplayObject Mask { get; set; }

        public Filter[] Filters
        {
            get { return _filters; }
            set { _filters = value ?? new Filter[0]; }
        }

        public ColorTransform ColorTransform { get; set; } = new ColorTransform();

        private Rectangle? _hitRect;

        /// <summary>The area, in local units, that takes touches in place of the drawn shape (empty
        /// until one is set).</summary>
        public Rectangle HitRect
        {
            get { return _hitRect ?? default(Rectangle); }
            set { _hitRect = value; }
        }

        /// <summary>The hit area set on the object, or null when none was set.</summary>
        protected internal Rectangle? ExplicitHitRect
        {
            get { return _hitRect; }
        }

        /// <summary>Width in the parent's units: the local bounds times ScaleX.</summary>
        public virtual float Width
        {
            get { return LocalBounds.Width * ScaleX; }
            set
            {
                float w = LocalBounds.Width;
                if (w > 0)
                    ScaleX = value / w;
            }
        }

        public virtual float Height
        {
            get { return LocalBounds.Height * ScaleY; }
            set
            {
                float h = LocalBounds.Height;
                if (h > 0)
                    ScaleY = value / h;
            }
        }

        /// <summary>What this object and its children cover, in its own unscaled units.</summary>
        public virtual Rectangle LocalBounds
        {
            get { return OwnBounds; }
        }

        /// <summary>What this object itself covers (its shape or hit area), in its own units.</summary>
        protected internal virtual Rectangle OwnBounds
        {
            get { return ExplicitHitRect ?? default(Rectangle); }
        }

        public event EventHandler AddedToStage
        {
            add { AddEventListener(Event.AddedToStage, value); }
            remove { RemoveEventListener(Event.AddedToStage, value); }
        }

        public event EventHandler RemovedFromStage
        {
            add { AddEventListener(Event.RemovedFromStage, value); }
            remove { RemoveEventListener(Event.RemovedFromStage, value); }
        }

        /// <summary>Calls action with this object each time it is added to a stage.</summary>
        public void OnAddedToStage(Action<DisplayObject> action)
        {
            AddedToStage += (s, e) => action(this);
        }

        public void RemoveFromParent()
        {
            parent?.RemoveChild(this);
        }

        /// <summary>The point p of this object's space in the parent's space.</summary>
        public Vector2 LocalToParent(Vector2 p)
        {
            p = new Vector2(p.X * ScaleX, p.Y * ScaleY);
            if (RotationZ != 0)
            {
                double r = RotationZ * System.Math.PI / 180;
                p = new Vector2((float)(p.X * System.Math.Cos(r) - p.Y * System.Math.Sin(r)), (float)(p.X * System.Math.Sin(r) + p.Y * System.Math.Cos(r)));
            }
            return new Vector2(p.X + X, p.Y + Y);
        }

        public Vector2 LocalToGlobal(Vector2 p)
        {
            for (DisplayObject o = this; o != null && !(o is Stage); o = o.parent)
                p = o.LocalToParent(p);
            return p;
        }

        public Vector2 GlobalToLocal(Vector2 p)
        {
            if (parent != null && !(parent is Stage))
                p = parent.GlobalToLocal(p);
            p = new Vector2(p.X - X, p.Y - Y);
            if (RotationZ != 0)
            {
                double r = -RotationZ * System.Math.PI / 180;
                p = new Vector2((float)(p.X * System.Math.Cos(r) - p.Y * System.Math.Sin(r)), (float)(p.X * System.Math.Sin(r) + p.Y * System.Math.Cos(r)));
            }
            return new Vector2(ScaleX != 0 ? p.X / ScaleX : 0, ScaleY != 0 ? p.Y / ScaleY : 0);
        }

        /// <summary>Sends the stage event to this object and then to what it holds.</summary>
        internal virtual void StageChanged(bool onStage)
        {
            DispatchEvent(onStage ? Event.AddedToStage : Event.RemovedFromStage, new Event(onStage ? Event.AddedToStage : Event.RemovedFromStage));
        }

        public override string ToString()
        {
            return GetType().Name + (Name != null ? " \"" + Name + "\"" : "");
        }
    }

    /// <summary>A display object that takes touches.</summary>
    public abstract partial class InteractiveObject : DisplayObject
    {
        /// <summary>Whether this object can be the target of a touch (what it holds aside).</summary>
        public bool MouseEnabled { get; set; } = true;

        /// <summary>Whether touches reach this object and what it holds at all.</summary>
        public bool TouchEnabled { get; set; } = true;

        public event TouchEventHandler TouchBegin { add { AddTouchListener(TouchEventArgs.BEGAN, value); } remove { RemoveListener(TouchEventArgs.BEGAN, value); } }
        public event TouchEventHandler TouchMove { add { AddTouchListener(TouchEventArgs.MOVED, value); } remove { RemoveListener(TouchEventArgs.MOVED, value); } }
        public event TouchEventHandler TouchEnd { add { AddTouchListener(TouchEventArgs.ENDED, value); } remove { RemoveListener(TouchEventArgs.ENDED, value); } }
        public event TouchEventHandler TouchTap { add { AddTouchListener(TouchEventArgs.TAP, value); } remove { RemoveListener(TouchEventArgs.TAP, value); } }
        public event TouchEventHandler TouchEndOutside { add { AddTouchListener(TouchEventArgs.ENDED_OUTSIDE, value); } remove { RemoveListener(TouchEventArgs.ENDED_OUTSIDE, value); } }

        /// <summary>Touches on what this object holds, before the target sees them.</summary>
        public event TouchEventHandler CaptureTouchBegin { add { AddTouchListener(Capture(TouchEventArgs.BEGAN), value); } remove { RemoveListener(Capture(TouchEventArgs.BEGAN), value); } }
        public event TouchEventHandler CaptureTouchMove { add { AddTouchListener(Capture(TouchEventArgs.MOVED), value); } remove { RemoveListener(Capture(TouchEventArgs.MOVED), value); } }
        public event TouchEventHandler CaptureTouchEnd { add { AddTouchListener(Capture(TouchEventArgs.ENDED), value); } remove { RemoveListener(Capture(TouchEventArgs.ENDED), value); } }
        public event TouchEventHandler CaptureTouchTap { add { AddTouchListener(Capture(TouchEventArgs.TAP), value); } remove { RemoveListener(Capture(TouchEventArgs.TAP), value); } }

        /// <summary>Sends a touch begin from this object up through its containers again.</summary>
        public void DispatchBeginTouch(TouchEventArgs e)
        {
            Stage.Bubble(this, TouchEventArgs.BEGAN, e.Redirected(TouchEventArgs.TouchType.TOUCH_BEGIN));
        }

        internal static string Capture(string type)
        {
            return "capture:" + type;
        }

        private void AddTouchListener(string type, TouchEventHandler handler)
        {
            AddListener(type, handler, (s, e) => handler(s, (TouchEventArgs)e));
        }
    }
}
