/*
 * Fits menus designed at one size to whatever size the stage or caller gives them. A size change,
 * from SetSize or a stage resize event, reaches the subclass through Resize with the width and
 * height differences from the design size, and then goes to RealignMenu. Subclasses compute
 * placements through Realign and Align, which record per-object offsets in two layout tables.
 * Arrival on the stage wires the resize and removal listeners, applies the language and sizes the
 * menu once; removal undoes the listeners and drops the navigation handlers. Show, Hide and the
 * Trigger methods drive the Shown, Stopped and Hidden events.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Casper.Navigation
{
    public abstract partial class Menu : MovieClip
    {
        /// <summary>
        /// Shared design size that each menu takes at construction; a zero width or height here
        /// means the stage size is used instead.
        /// </summary>
        private static Rectangle _defaultSize = new Rectangle();
        private MenuStack _menuStack;
        private string _group;

        public delegate void MenuEventHandler(object sender);
        public event MenuEventHandler Shown;
        public event MenuEventHandler Hidden;
        public event MenuEventHandler Stopped;

        /// <summary>
        /// Size last passed to SetSize; Realign centres content by comparing its width and height
        /// with the design size.
        /// </summary>
        private Rectangle _currentSize;
        private Rectangle _designSize;

        /// <summary>
        /// Layout first recorded for each object, built from its parent chain at that moment; later
        /// Realign calls do not change it.
        /// </summary>
        private readonly Dictionary<DisplayObject, Layout> _originalLayout;
        /// <summary>
        /// Layout per object whose X and Y receive the centring offsets that Realign computes.
        /// </summary>
        private readonly Dictionary<DisplayObject, Layout> _resizedLayout;

        protected internal delegate void PushHandler(object param = null);
        protected internal delegate void ResetHandler(object param = null);
        protected internal delegate void PopHandler();

        /// <summary>
        /// Navigation callbacks installed by the owner through OnPush, OnReset and OnPop, and
        /// cleared when the menu leaves the stage.
        /// </summary>
        private PushHandler _push;
        private ResetHandler _reset;
        private PopHandler _pop;

        /// <summary>
        /// Set by TriggerStopped after the Stopped handlers have run.
        /// </summary>
        private bool _stopped;
        
        public abstract void SetLanguage();

        /// <summary>
        /// Subclass layout hook; the differences are the given size minus the design size, so a
        /// 1280x720 design shown at 1920x1080 receives 640 and 360.
        /// </summary>
        protected abstract void Resize(float width, float height, float widthDifference, float heightDifference);

        public enum HorizontalAlignment
        {
            None,
            Left,
            Center,
            Right,
        }

        public enum VerticalAlignment
        {
            None,
            Top,
            Center,
            Bottom,
        }

        /// <summary>
        /// Write-only; it affects only menus constructed afterwards.
        /// </summary>
        public static Rectangle DefaultSize { [MethodImpl(MethodImplOptions.NoInlining)] set => _defaultSize = value; }
        public MenuStack MenuStack { get => _menuStack; [MethodImpl(MethodImplOptions.NoInlining)] internal set => _menuStack = value; }
        public string Group { get => _group; [MethodImpl(MethodImplOptions.NoInlining)] internal set => _group = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Menu()
        {
            _currentSize = new Rectangle();
            _designSize = _defaultSize;
            // If either dimension is zero, the stage size at construction time becomes this menu's
            // design size.
            if (_designSize.Width == 0 || _designSize.Height == 0)
            {
                _designSize = new Rectangle(0, 0, Stage.StageWidth, Stage.StageHeight);
            }

            _originalLayout = new Dictionary<DisplayObject, Layout>();
            _resizedLayout = new Dictionary<DisplayObject, Layout>();
            // Stage listeners are attached only once the menu is on the stage; see OnAddedToStage.
            AddEventListener(Event.AddedToStage, OnAddedToStage);
        }

        /// <summary>
        /// Width and Height both route through SetSize and keep the other dimension at its current
        /// value.
        /// </summary>
        public override float Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetSize(value, Height);
            }
        }

        public override float Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetSize(Width, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void SetSize(float width, float height)
        {
            // The origin of the current size follows the design size; only the width and height
            // vary.
            _currentSize.X = _designSize.X;
            _currentSize.Y = _designSize.Y;
            _currentSize.Width = width;
            _currentSize.Height = height;
            // For example, SetSize(1000, 800) on a 1280x720 design passes the differences -280 and
            // 80.
            Resize(width, height, width - _designSize.Width, height - _designSize.Height);
            RealignMenu();
        }

        protected Rectangle CurrentSize { get => _currentSize; [MethodImpl(MethodImplOptions.NoInlining)] private set => _currentSize = value; }
        protected Rectangle DesignSize { get => _designSize; [MethodImpl(MethodImplOptions.NoInlining)] set => _designSize = value; }

        protected internal PushHandler OnPush { [MethodImpl(MethodImplOptions.NoInlining)] set => _push = value; }
        protected internal ResetHandler OnReset { [MethodImpl(MethodImplOptions.NoInlining)] set => _reset = value; }
        protected internal PopHandler OnPop { [MethodImpl(MethodImplOptions.NoInlining)] set => _pop = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnAddedToStage(object sender, EventArgs e)
        {
            // The removal listener registered here removes itself in OnRemovedFromStage, so each
            // stage visit gets exactly one pairing.
            AddEventListener(Event.RemovedFromStage, OnRemovedFromStage);
            Stage.AddEventListener(Stage.StageResizedEvent, OnStageResized);

            // The language is applied before the first size pass, so the menu is laid out on
            // arrival without waiting for a stage resize event.
            SetLanguage();
            OnStageResized();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRemovedFromStage(object sender, EventArgs e)
        {
            RemoveEventListener(Event.RemovedFromStage, OnRemovedFromStage);
            Stage.RemoveEventListener(Stage.StageResizedEvent, OnStageResized);

            // Once these callbacks are dropped, a removed menu cannot push, reset or pop until its
            // owner installs them again.
            _pop = null;
            _push = null;
            _reset = null;
            // A stop lasts until the menu leaves the stage, so the resize of its next visit
            // realigns.
            _stopped = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnStageResized(object sender = null, EventArgs e = null)
        {
            // Position goes back to the origin before the subclass resizes to the stage; unlike
            // SetSize, this path leaves CurrentSize untouched.
            Position = new Point();
            Resize(Stage.Width, Stage.Height, Stage.Width - _designSize.Width, Stage.Height - _designSize.Height);
            RealignMenu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Show(Type previousMenu = null)
        {
            RealignMenu();
            _stopped = false;
            _plainTransition = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void TriggerShown()
        {
            // Subclasses call TriggerShown, TriggerStopped and TriggerHidden when their own
            // transitions reach each point; Show and Hide raise no events themselves.
            Shown?.Invoke(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Hide(Type nextMenu = null)
        {
            _plainTransition = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void TriggerStopped()
        {
            // Handlers run before the flag is set, so Realign calls made from a Stopped handler
            // still take effect.
            Stopped?.Invoke(this);
            _stopped = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void TriggerHidden()
        {
            Hidden?.Invoke(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Realign(DisplayObject obj, float offsetX = 0, float offsetY = 0)
        {
            // Between TriggerStopped and the menu's removal or next Show, realignment requests are
            // ignored.
            if (_stopped)
                return;
            // Each dictionary gets one entry per object, created on its first realignment from the
            // object's parent chain.
            if (!_originalLayout.TryGetValue(obj, out var originalLayout))
            {
                _originalLayout.Add(obj, originalLayout = new Layout(obj));
            }

            if (!_resizedLayout.TryGetValue(obj, out var resizedLayout))
            {
                _resizedLayout.Add(obj, resizedLayout = new Layout(obj));
            }

            // The offset is half the growth over the design size plus the caller's offset. With a
            // design width of 1280, a current width of 1920 and an offsetX of 40, this assigns
            // 360, which the Layout setter adds to its stored sum.
            resizedLayout.X = (_currentSize.Width - _designSize.Width) * 0.5f + offsetX;
            resizedLayout.Y = (_currentSize.Height - _designSize.Height) * 0.5f + offsetY;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Realign(DisplayObject target, DisplayObject reference, bool horizontal = true, bool vertical = true)
        {
            // The offset is the reference's X minus half its width, and its Y minus half its
            // height; for example X 300 and Width 100 give 250. A disabled axis gets 0.
            Realign(target, horizontal ? reference.X - reference.Width * 0.5f : 0, vertical ? reference.Y - reference.Height * 0.5f : 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Align(DisplayObject target, DisplayObject reference, bool horizontal = true, bool vertical = true, float offsetX = 0, float offsetY = 0)
        {
            // Works like the reference overload of Realign but adds offsetX and offsetY on enabled
            // axes only; a disabled axis gets 0 and ignores its offset.
            Realign(target, horizontal ? reference.X - reference.Width * 0.5f + offsetX : 0, vertical ? reference.Y - reference.Height * 0.5f + offsetY : 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Align(DisplayObject target, HorizontalAlignment horizontal = HorizontalAlignment.None, VerticalAlignment vertical = VerticalAlignment.None, float offsetX = 0, float offsetY = 0, bool useLayout = true)
        {
            // Each axis issues its own Realign call with 0 on the other axis, so aligning both
            // axes realigns the target twice. Center on a 1280 design with a 200-wide target gives
            // (1280 - 200) * 0.5 = 540, and Right gives 1080.
            switch (horizontal)
            {
                case HorizontalAlignment.Left:
                    Realign(target, 0, 0);
                    break;
                case HorizontalAlignment.Center:
                    Realign(target, (_designSize.Width - target.Width) * 0.5f, 0);
                    break;
                case HorizontalAlignment.Right:
                    Realign(target, _designSize.Width - target.Width, 0);
                    break;
                default:
                    break;
            }
            switch (vertical)
            {
                case VerticalAlignment.Top:
                    Realign(target, 0, 0);
                    break;
                case VerticalAlignment.Center:
                    Realign(target, 0, (_designSize.Height - target.Height) * 0.5f);
                    break;
                case VerticalAlignment.Bottom:
                    Realign(target, 0, _designSize.Height - target.Height);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Offset bookkeeping for one display object. The constructor sums the X and Y of every
        /// ancestor, and each assignment to X or Y adds to that sum instead of replacing it.
        /// </summary>
        public class Layout
        {
            private float _inverseX;
            private float _inverseY;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Layout(DisplayObject obj)
            {
                _inverseY = _inverseX = 0;
                var parent = obj.Parent;
                while (parent != null)
                {
                    _inverseX += parent.X;
                    _inverseY += parent.Y;
                    parent = parent.Parent;
                }
            }

            /// <summary>
            /// The getter returns the running total; ancestors at X 10 and 30 start it at 40, and
            /// assigning 360 then makes it 400.
            /// </summary>
            public float X { get => _inverseX; [MethodImpl(MethodImplOptions.NoInlining)] set => _inverseX += value; }
            public float Y { get => _inverseY; [MethodImpl(MethodImplOptions.NoInlining)] set => _inverseY += value; }
        }
    }
}
