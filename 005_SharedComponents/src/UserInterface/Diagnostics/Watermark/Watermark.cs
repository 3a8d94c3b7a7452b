/*
 * A text label on a background that stays anchored to a corner of the stage. It listens for
 * children added to its parent's event owner so it can be brought to the front. Its text comes
 * from a WatermarkLogger through Sync, which runs when the clip joins the stage and on every exit
 * frame through Update. Log queues the text change on the shared OneCoroutine, then resizes the
 * text field and background and realigns, all on the application thread.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Color = Ixtarex.Engine.UI.Flash.Mathematics.Color;

namespace SharedComponents.UserInterface.Diagnostics.Watermark
{
    public class Watermark : MovieClip
    {
        private readonly Textfield _textField;

        private readonly MovieClip _bg;

        /// <summary>
        /// The logger whose text is shown. Sync replaces it and blanks the previous one.
        /// </summary>
        private WatermarkLogger _defaultLogger;

        private Position _align;

        public enum Position
        {
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AttachTo(SWFComponent swfComponent, Position? align = null, InputManager.Key? toggleKey = null, string tapSequence = null)
        {
        }

        public Position Align
        {
            set
            {
            }
        }

        public int FontSize
        {
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Watermark(Position align = Position.BottomLeft)
        {
        }

        /// <summary>
        /// Clears the shared OneCoroutine first, dropping any task still pending on it. The queued
        /// task sizes the background 2 pixels larger than the text on each axis, so 120×18 text
        /// gets a 122×20 background, and realigns using that size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Log(string text)
        {
            l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.Clear();
            l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.EnqueueTaskToBeExecutedOnApplicationThread(delegate
            {
                _textField.text = text;
                _textField.height = _textField.textHeight;
                _textField.width = _textField.textWidth;
                _bg.SetRectangle(_bg.width = _textField.width + 2f, _bg.height = _textField.height + 2f, null);
                AlignToViewport();
            });
        }

        /// <summary>
        /// Uses a 10-pixel margin, and the right and bottom corners subtract the background size:
        /// on a 1280×720 stage a 122×20 background at BottomRight goes to x 1148, y 690. With no
        /// stage nothing moves.
        /// </summary>
        public void AlignToViewport()
        {
            if (base.stage != null)
            {
                float num = 10f;
                switch (_align)
                {
                default:
                    x = num;
                    y = num;
                    break;
                case Position.TopRight:
                    x = base.stage.stageWidth - _bg.width - num;
                    y = num;
                    break;
                case Position.BottomLeft:
                    x = num;
                    y = base.stage.stageHeight - _bg.height - num;
                    break;
                case Position.BottomRight:
                    x = base.stage.stageWidth - _bg.width - num;
                    y = base.stage.stageHeight - _bg.height - num;
                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing when the logger is already current. Otherwise it logs null to the old
        /// logger, adopts the new one and shows its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Sync(WatermarkLogger logger)
        {
            if (logger != _defaultLogger)
            {
                if (_defaultLogger != null)
                {
                    _defaultLogger.Log(null);
                }
                _defaultLogger = logger;
                Log(_defaultLogger.Text);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Update()
        {
            if (_defaultLogger != null)
            {
                Sync(_defaultLogger);
            }
        }

        /// <summary>
        /// Registered for CHILD_ADDED in OnAddedToStage. It does nothing while the watermark has no
        /// parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BringToFront(DisplayObjectContainer sender = null, DisplayListEventArgs eventargs = null)
        {
            if (base.parent != null)
            {
                base.parent.swapChildren(this, base.parent.getChildAt(-1));
            }
        }

        /// <summary>
        /// Expects the parent's event owner to be a DisplayObjectContainer and logs an error
        /// otherwise. On unload it removes the listener through a new delegate for BringToFront.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddedToStage(object sender, EventArgs e)
        {
            DisplayObjectContainer container = base.parent.eventOwner as DisplayObjectContainer;
            if (container != null)
            {
                container.addEventListener(DisplayListEvent.CHILD_ADDED, new Action<DisplayObjectContainer, DisplayListEventArgs>(BringToFront));
            }
            else
            {
                l.NG.Logs.DefaultLogger.Error<Watermark>($"Stage is not container!!!");
            }
            if (_defaultLogger != null)
            {
                Sync(_defaultLogger);
            }
            base.addEventListener(FlashEvent.EXIT_FRAME, new Action<object, EventArgs>(delegate
            {
                Update();
            }));
            base.addEventListener(FlashEvent.UNLOAD, new Action<object, EventArgs>(delegate
            {
                object owner = base.parent.eventOwner;
                if (owner is DisplayObjectContainer)
                {
                    DisplayObjectContainer ownerContainer = (DisplayObjectContainer)owner;
                    ownerContainer.removeEventListener(DisplayListEvent.CHILD_ADDED, new Action<DisplayObjectContainer, DisplayListEventArgs>(BringToFront));
                }
            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnRemovedFromStage(object sender, EventArgs e)
        {
            DisplayObjectContainer container = base.parent.eventOwner as DisplayObjectContainer;
            if (container != null)
            {
                container.removeEventListener(DisplayListEvent.CHILD_ADDED, new Action<DisplayObjectContainer, DisplayListEventArgs>(BringToFront));
            }
            else
            {
                l.NG.Logs.DefaultLogger.Error<Watermark>($"Stage is not container!!!");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStageResize(object sender, EventArgs e)
        {
            AlignToViewport();
        }
    }
}
