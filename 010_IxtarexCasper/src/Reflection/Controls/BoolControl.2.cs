/*
 * Draws a toggle that shows "true" or "false" centred on a white box with a one-pixel black top
 * edge. Each tap flips Selected and raises Changed with the new value. Width and Height are stored
 * unscaled, and every change redraws the box through Resize, so the box is only drawn once one of
 * them has been set. Button states tint the background, while the label text follows Selected. The
 * tap handler is attached only while the control is on stage.
 */
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using MovieClip = Ixtarex.Engine.UI.Flash.Display.MovieClip;

namespace Ixtarex.Casper.Reflection.Controls
{
    internal class BoolControl : Button
    {
        /// <summary>
        /// Receives the control that was toggled and the value it now holds.
        /// </summary>
        public delegate void ChangedHandler(BoolControl sender, bool value);

        public event ChangedHandler Changed;

        /// <summary>
        /// Box redrawn by Resize; it is added before the label, so the label draws on top of it.
        /// </summary>
        private readonly MovieClip _background;
        private readonly TextBox _label;
        /// <summary>
        /// Unscaled size; the public Width and Height multiply these by the current scale.
        /// </summary>
        private float _width = 200.0f;
        private float _height = 30.0f;
        
        public BoolControl(int fontSize)
        {
            _background = new MovieClip();
            AddChild(_background);

            _label = new TextBox(new TextBox.Format { Color = 0x0, Multiline = false, HeightAdjustment = TextBox.AdjustmentType.FitToText, Align= Engine.UI.Flash.Text.TextFormatAlign.Center, FontSize = fontSize });
            _label.Text = "false";
            // The label ignores the mouse so taps reach the button beneath it.
            _label.MouseEnabled = false;
            // Resize mirrors this 10-pixel left offset on the right, which makes the label 20
            // pixels narrower than the box.
            _label.X = 10.0f;
            AddChild(_label);
        }

        public override float Width
        {
            get
            {
                return _width * ScaleX;
            }
            set
            {
                // Dividing by the scale keeps the drawn size equal to the requested on-screen
                // size: with ScaleX 2, setting Width to 200 stores 100, and the getter returns 200
                // again.
                _width = value / ScaleX;
                Resize();
            }
        }
        
        public override float Height
        {
            get
            {
                return _height * ScaleY;
            }
            set
            {
                _height = value / ScaleY;
                Resize();
            }
        }

        public override string State
        {
            set
            {
                // The base state is set first; the switch then only changes the background's
                // colour transform, and any other state value leaves the current transform in
                // place.
                base.State = value;

                switch (value)
                {
                    case StateNormal:
                        {
                            ColorFilters.SetColorTransform(_background, 1, 0, 0.8f, 0, 0.8f, 0, 1, 0);
                        }
                        break;
                    case StateDisabled:
                        ColorFilters.SetColorTransform(_background, 0.8f, 0, 0.8f, 0, 0.8f, 0, 1, 0);
                        break;
                    case StatePressed:
                        ColorFilters.SetColorTransform(_background, 1, 0, 1, 0, 0, 0, 1, 0);
                        break;
                    case StateSelected:
                        ColorFilters.SetColorTransform(_background, 0.8f, 0, 1, 0, 0.8f, 0, 1, 0);
                        break;
                }
            }
        }

        /// <summary>
        /// Exposes Selected as an object for callers working with reflected property values; the
        /// setter casts, so anything other than a boxed bool throws InvalidCastException.
        /// </summary>
        public object Value
        {
            get => Selected;
            set => Selected = (bool)value;
        }

        public override bool Selected
        {
            set
            {
                base.Selected = value;

                _label.Text = value ? "true" : "false";
                // The label is re-centred after the text changes because its height is fitted to
                // the text.
                _label.Y = (_height - _label.Height) / 2.0f;
            }
        }

        protected override void OnAddedToStage(object sender, System.EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            // The handler is attached only while on stage, so a removed control keeps no tap
            // handler; it must stay balanced with the removal below.
            TouchTap += ToggleSelected;
        }
        
        protected override void OnRemovedFromStage(object sender, System.EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);
            
            TouchTap -= ToggleSelected;
        }

        private void ToggleSelected(object sender, TouchEventArgs e)
        {
            Selected = !Selected;

            // Changed fires after Selected is updated, so handlers that read sender.Selected see
            // the new value.
            Changed?.Invoke(this, Selected);
        }

        private void Resize()
        {
            // Clearing first stops repeated resizes from stacking old rectangles.
            _background.Graphics.Clear();
            _background.Graphics.BeginFill(0xFFFFFF);
            _background.Graphics.DrawRect(0, 0, _width, _height);
            _background.Graphics.BeginFill(0x000000);
            // The second fill draws the black one-pixel strip along the top edge, over the white
            // box.
            _background.Graphics.DrawRect(0, 0, _width, 1);
            _background.Graphics.EndFill();

            // The label leaves its X offset free on both sides: a 200-pixel box gives a 180-pixel
            // label.
            _label.Width = _width - 2.0f * _label.X;
            _label.Y = (_height - _label.Height) / 2.0f;
        }
    }

}
