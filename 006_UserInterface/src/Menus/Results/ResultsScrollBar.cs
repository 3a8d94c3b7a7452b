/*
 * Draws a vertical scroll bar whose knob slides along a background clip. The knob's position
 * follows a fractional Value, and the Height setter recomputes that position because resizing the
 * background changes how far the knob can travel.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;

namespace UserInterface.Menus.Results
{
    [FastAccess]
    public class ResultsScrollBar : MovieClip
    {
        public MovieClip background;
        public MovieClip knob;

        private float _value;
        public float Value
        {
            get { return this._value; }

            set
            {
                this._value = value;
                // Value scales the free travel distance: with background height 200, knob height
                // 40 and Value 0.5, the knob sits at Y 80, so 0 is the top and 1 the bottom.
                this.knob.Y = (this.background.Height - this.knob.Height) * this._value;
            }
        }

        public override float Width
        {
            get { return background.Width * ScaleX; }
            set
            {
                this.background.Width = value / ScaleX;
                // Keeps the knob two units wider than the background, in the background's unscaled
                // units.
                this.knob.Width = this.background.Width + 2;
            }
        }

        public override float Height
        {
            get { return background.Height * ScaleY; }
            set
            {
                this.background.Height = value / ScaleY;
                // Recomputes the knob position because the travel range depends on the background
                // height.
                this.knob.Y = (this.background.Height - this.knob.Height) * this._value;
            }
        }
    }
}
