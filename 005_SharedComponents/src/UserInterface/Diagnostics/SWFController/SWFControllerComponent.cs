/*
 * Debug component that, while shown, can log where a Select tap lands in both screen and SWF-local
 * coordinates. It also switches mouse input on the SWF view's movie clip on and off with its own
 * visibility unless _interactiveWhenHidden is set. Movie-clip work in both paths is queued on the
 * shared OneCoroutine, which is cleared first, so it runs on the application thread. Init attaches
 * a Watermark only when _watermarkText is set.
 */
using System;
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Diagnostics.SWFController
{
    [Component("Debug/SWFController", false)]
    public class SWFControllerComponent : DebugComponent
    {
        private bool _traceOnlyInteractiveObjects;

        private string _watermarkText;

        private bool _traceTopMostObject;

        private bool _interactiveWhenHidden;

        public SWFControllerComponent()
        {
        }

        public bool TraceOnlyInteractiveObjects
        {
            set
            {
                _traceOnlyInteractiveObjects = value;
            }
        }

        public bool TraceTopMostObject
        {
            set
            {
                _traceTopMostObject = value;
            }
        }

        public bool InteractiveWhenHidden
        {
            set
            {
                _interactiveWhenHidden = value;
            }
        }

        /// <summary>
        /// Passes null for alignment, toggle key and tap sequence to Watermark.AttachTo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Init(object sender = null, EventArgs e = null)
        {
            if (_watermarkText != null)
            {
                Watermark.Watermark.AttachTo(this, null, null, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetVisibility(bool value)
        {
            // Logs at Debug when shown and at Verbose when hidden.
            LogLvl(value ? LogLevel.Debug : LogLevel.Verbose, this, $"SWF Visible= {value}");
            // The tap handler is added or removed only while the trace flag is set, so setting it
            // false while shown leaves the existing handler registered.
            if (_traceOnlyInteractiveObjects)
            {
                if (value)
                {
                    l.NG.Services.InputManager.AddTap(InputManager.Key.Select, new Action<Vector2>(TraceInfo));
                }
                else
                {
                    l.NG.Services.InputManager.RemoveTap(InputManager.Key.Select, new Action<Vector2>(TraceInfo));
                }
            }
            // Clearing OneCoroutine drops any task still pending on it. The queued task then sets
            // both mouseEnabled and mouseChildren to the new visibility, so hiding also disables
            // input.
            if (!_interactiveWhenHidden)
            {
                l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.Clear();
                l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.EnqueueTaskToBeExecutedOnApplicationThread(delegate
                {
                    Sprite movieClip = swfView.GetMovieClip();
                    if (movieClip != null)
                    {
                        movieClip.mouseEnabled = movieClip.mouseChildren = value;
                    }
                });
            }
        }

        /// <summary>
        /// Mirrors y against the stage height before converting to SWF-local space: with a stage
        /// 720 high, a tap at y 100 becomes 620. Nothing is logged while the view has no movie
        /// clip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TraceInfo(Vector2 screenCoordinates)
        {
            l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.Clear();
            l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.EnqueueTaskToBeExecutedOnApplicationThread(delegate
            {
                Sprite movieClip = swfView.GetMovieClip();
                if (movieClip != null)
                {
                    Point localPoint = movieClip.globalToLocal(new Point(screenCoordinates.x, movieClip.stage.stageHeight - screenCoordinates.y));
                    Logger.Instance.Info(this, $"<b><u>SWF Viewer - Screen coordinates: ({screenCoordinates.x}, {screenCoordinates.y}); SWF Coordinates: ({localPoint.x}, {localPoint.y}) </u></b>", null);
                }
            });
        }
    }
}
