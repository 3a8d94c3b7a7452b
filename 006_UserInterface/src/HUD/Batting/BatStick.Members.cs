using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.HUD.Batting
{
    partial class BatStick
    {
        public void SetControlsPosition(BatStick.InitialData initial, int orientation)
        {
        }

        public void SetControlsPosition(TouchEventArgs touchEvent, bool value1, out ControlsPosition controlsPosition)
        {
            controlsPosition = default;
        }

        public void SetSwipe(Events.SwipeDirection direction, Action swing, float swipeGap)
        {
        }

        public void StopAllCoroutines()
        {
        }

        public object BuntPositionX { get; set; }

        public float PlaceHolderWidth { get; set; }

        public object SwingPositionX { get; set; }

        public int dragAreaSizeDivisorHeight { get; set; }

        public int dragAreaSizeDivisorWidth { get; set; }

        public BatStick.InitialData initial { get; set; }

        public class InitialData
        {
            public float position { get; set; }
        }
    }
}
