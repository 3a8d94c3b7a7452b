/*
 * Bridges the TouchEvents enum to the clip's string-named touch events. The private
 * AddEventListener and RemoveEventListener overloads translate the enum value through
 * TouchEventName, then pass that name and the handler to the string-based listener methods. Adding
 * and removing use the same translation, so a handler added under one enum value is removed by
 * passing that same value. The slider also exposes frame, position and selector methods used while
 * batting.
 */
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Batting
{
    partial class BatSlider
    {
        /// <summary>A touch listener under a TouchEvents value (the clip's touch event of that name).</summary>
        private void AddEventListener(UserInterface.Events.ControlEvents.TouchEvents touchEvent, TouchEventHandler handler, bool useCapture)
        {
            // With two arguments, this call cannot bind to this three-argument overload. It
            // therefore reaches the string-named listener method instead of recursing.
            AddEventListener(TouchEventName(touchEvent), handler);
        }

        private void RemoveEventListener(UserInterface.Events.ControlEvents.TouchEvents touchEvent, TouchEventHandler handler, bool useCapture)
        {
            RemoveEventListener(TouchEventName(touchEvent), handler);
        }

        private static string TouchEventName(UserInterface.Events.ControlEvents.TouchEvents touchEvent)
        {
            // TOUCH_BEGIN maps to BEGAN, TOUCH_MOVE to MOVED and TOUCH_END_OUTSIDE to
            // ENDED_OUTSIDE. TOUCH_END and any value outside the enum fall through to ENDED; for
            // example, (TouchEvents)9 gives ENDED.
            switch (touchEvent)
            {
                case UserInterface.Events.ControlEvents.TouchEvents.TOUCH_BEGIN: return TouchEventArgs.BEGAN;
                case UserInterface.Events.ControlEvents.TouchEvents.TOUCH_MOVE: return TouchEventArgs.MOVED;
                case UserInterface.Events.ControlEvents.TouchEvents.TOUCH_END_OUTSIDE: return TouchEventArgs.ENDED_OUTSIDE;
                default: return TouchEventArgs.ENDED;
            }
        }

        public void RaiseBattingActionUpdated(float value0)
        {
        }

        public void ResetFrames()
        {
        }

        public void SetBackgroundFrames()
        {
        }

        public void SetControlsPosition(float position, int orientation)
        {
        }

        public float UpdateSelectorPosition(TouchEventArgs touchEvent)
        {
            return default;
        }
    }
}
