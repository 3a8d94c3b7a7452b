// Stand-in: the engine's per-frame advance of movie clips on a stage, the label of the frame shown,
// and dragging a clip with a finger. Each UI tick, a clip on a stage whose class advances itself is
// asked whether it needs to advance (UpdateNeedsAdvance) and, if it does, is advanced by the time
// since the last tick.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixtarex.Engine.UI.Animation;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class MovieClip
    {
        private static readonly Dictionary<Type, bool> Advancing = new Dictionary<Type, bool>();

        private bool _advancing;
        private long _lastTick;

        private int _dragTouch = -1;
        private Vector2 _dragOffset;

        /// <summary>Whether the next UI tick advances this clip; subclasses set it in UpdateNeedsAdvance.</summary>
        protected bool NeedsAdvance { get; set; }

        /// <summary>The label of the frame shown, or null when that frame has none.</summary>
        public string CurrentFrameLabel
        {
            get { return _labels.FirstOrDefault(l => l.frame == CurrentFrame)?.name; }
        }

        protected virtual void UpdateNeedsAdvance()
        {
        }

        public virtual void Advance(ref TimeSpan dt)
        {
        }

        /// <summary>The clip follows the finger of touchEvent (keeping where it was grabbed) until EndDragDrop.</summary>
        public void BeginDragDrop(TouchEventArgs touchEvent, object data)
        {
            EndDragDrop();
            _dragTouch = touchEvent.TouchPointID;
            var grab = Parent != null ? Parent.GlobalToLocal(touchEvent.StagePos) : touchEvent.StagePos;
            _dragOffset = new Vector2(X - grab.X, Y - grab.Y);
            if (Stage != null)
                Stage.CaptureTouchMove += OnDragMove;
        }

        public void EndDragDrop()
        {
            if (Stage != null)
                Stage.CaptureTouchMove -= OnDragMove;
            _dragTouch = -1;
        }

        private void OnDragMove(object sender, TouchEventArgs e)
        {
            if (e.TouchPointID != _dragTouch)
                return;
            var p = Parent != null ? Parent.GlobalToLocal(e.StagePos) : e.StagePos;
            X = p.X + _dragOffset.X;
            Y = p.Y + _dragOffset.Y;
        }

        internal override void StageChanged(bool onStage)
        {
            if (onStage)
                DropReplacedPlaceholders();
            base.StageChanged(onStage);
            if (!AdvancesItself(GetType()) || onStage == _advancing)
                return;
            _advancing = onStage;
            if (onStage)
            {
                _lastTick = Ticker.Instance.GetElapsedTime();
                Ticker.Instance.Tick += OnTick;
            }
            else
                Ticker.Instance.Tick -= OnTick;
        }

        private void OnTick(object sender, EventArgs e)
        {
            long now = Ticker.Instance.GetElapsedTime();
            var dt = TimeSpan.FromMilliseconds(now - _lastTick);
            _lastTick = now;
            UpdateNeedsAdvance();
            if (NeedsAdvance && Stage != null)
                Advance(ref dt);
        }

        /// <summary>Runs action once, at the next UI tick (the clip's next frame).</summary>
        public void NextFrame(Action action)
        {
            Ticker.TickEventHandler once = null;
            once = (sender, e) =>
            {
                Ticker.Instance.Tick -= once;
                action();
            };
            Ticker.Instance.Tick += once;
        }

        /// <summary>Whether type (a clip class) has an advance of its own.</summary>
        private static bool AdvancesItself(Type type)
        {
            lock (Advancing)
            {
                if (!Advancing.TryGetValue(type, out bool advances))
                {
                    const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                    advances = type.GetMethod(nameof(Advance), flags).DeclaringType != typeof(MovieClip)
                        || type.GetMethod(nameof(UpdateNeedsAdvance), flags).DeclaringType != typeof(MovieClip);
                    Advancing[type] = advances;
                }
                return advances;
            }
        }
    }
}
