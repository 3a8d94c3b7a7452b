/*
 * Positions the bat stick's controls. One SetControlsPosition overload takes a stored
 * ControlsPosition and an orientation. The touch overload builds a new ControlsPosition from the
 * touch's local x and hands it back through its out parameter. The stick also holds the swing and
 * bunt x positions, the placeholder width, the drag-area divisors and an initial position.
 */
using Ixtarex.Engine.UI.Flash.Display;
using System;

namespace UserInterface.HUD.Batting
{
    partial class BatStick
    {
        public void SetControlsPosition(ControlsPosition initial, int orientation)
        {
        }

        /// <summary>
        /// A fresh object is made on every call, so changing the result never alters initial or any
        /// earlier result.
        /// </summary>
        public void SetControlsPosition(TouchEventArgs touchEvent, bool value1, out ControlsPosition controlsPosition)
        {
            // The batter position is where the finger is across the pad.
            controlsPosition = new ControlsPosition { position = touchEvent.localX };
        }

        public void SetSwipe(Events.SwipeDirection direction, Action swing, float swipeGap)
        {
        }

        public void StopAllCoroutines()
        {
        }

        public float BuntPositionX { get; set; }

        public float PlaceHolderWidth { get; set; }

        public float SwingPositionX { get; set; }

        public int dragAreaSizeDivisorHeight { get; set; }

        public int dragAreaSizeDivisorWidth { get; set; }

        /// <summary>
        /// initial is null until set.
        /// </summary>
        public ControlsPosition initial { get; set; }
    }
}
