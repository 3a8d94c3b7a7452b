/*
 * Serves as the base row for the reflection controls: a grey background, a white single-line label
 * and a white outline border, stacked in that order. The label is kept 10 pixels from each side
 * and centred within the first 40 pixels of height. Width and Height store unscaled sizes and call
 * the virtual Resize, which subclasses override to lay out extra children. Resize also runs when
 * the row is added to stage. The button state drives the look: the background is half transparent
 * when disabled, and the tinted border appears when pressed or selected.
 */
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using MovieClip = Ixtarex.Engine.UI.Flash.Display.MovieClip;

namespace Ixtarex.Casper.Reflection.Controls
{
    public class ControlButton : Button
    {
        /// <summary>
        /// Height of the label strip; the label is centred within it even when the row is taller.
        /// </summary>
        protected const float BasicHeight = 40.0f;
        protected readonly TextBox label;
        private readonly MovieClip _background;
        private readonly MovieClip _border;
        /// <summary>
        /// Protected so that subclasses can read and grow the unscaled size before Resize runs.
        /// </summary>
        protected float width = 200.0f;
        protected float height = 40.0f;
        private bool _requiresConfirmation = true;

        /// <summary>
        /// Without confirmation the selected state is never shown; the row shows as normal instead.
        /// </summary>
        public bool RequiresConfirmation
        {
            set => _requiresConfirmation = value;
        }

        public ControlButton(int fontSize = 20)
        {
            // White single-line text, sized to contain the text in width and fitted to it in
            // height.
            label = new TextBox(new TextBox.Format { Color = 0xFFFFFF, Multiline = false, HeightAdjustment = TextBox.AdjustmentType.FitToText, WidthAdjustment = TextBox.AdjustmentType.ContainText, FontSize = fontSize});
            label.MouseEnabled = false;
            label.X = 10.0f;
            // Example: a label 24 pixels high gets Y = (40 - 24) / 2 = 8.
            label.Y = (BasicHeight - label.Height) / 2.0f;
            
            _background = new MovieClip();
            _background.MouseEnabled = false;
            _border = new MovieClip();
            _border.MouseEnabled = false;

            // The order of adding sets the drawing order: background at the back, border in front,
            // label in between.
            AddChild(_background);
            AddChild(label);
            AddChild(_border);
        }

        public override float Width
        {
            get
            {
                return width * ScaleX;
            }
            set
            {
                width = value / ScaleX;
                Resize();
            }
        }
        
        public override float Height
        {
            get
            {
                return height * ScaleY;
            }
            set
            {
                height = value / ScaleY;
                Resize();
            }
        }

        public string Label{
            get
            {
                return label.Text;
            }
            set
            {
                label.Text = value;
                label.Y = (BasicHeight - label.Height) / 2.0f;
            }
        }

        public override string State
        {
            set
            {
                // The substitution happens before base.State, so both the base and the switch
                // below see the normal state.
                if (!_requiresConfirmation && value == StateSelected)
                    value = StateNormal;

                base.State = value;

                switch (value)
                {
                    case StateNormal:
                        {
                            _background.Alpha = 1.0f;
                            _border.Visible = false;
                        }
                        break;
                    case StateDisabled:
                        {
                            // Disabled rows fade their background to half opacity.
                            _background.Alpha = 0.5f;
                            _border.Visible = false;
                        }
                        break;
                    case StatePressed:
                        {
                            _background.Alpha = 1.0f;
                            _border.Visible = true;

                            // Pressed and selected both show the border with the same tint colour;
                            // they differ only in the last argument passed to SetTint.
                            ColorFilters.SetTint(_border, 0xFEB800, 0);
                        }
                        break;
                    case StateSelected:
                        {
                            _background.Alpha = 1.0f;
                            _border.Visible = true;

                            ColorFilters.SetTint(_border, 0xFEB800, 1);
                        }
                        break;
                }
            }
        }

        protected void ResizeState()
        {
            _background.Graphics.BeginFill(0x808080);
            _background.Graphics.DrawRect(0, 0, width, height);
            _background.Graphics.EndFill();

            _border.Graphics.Clear();
            // Draws a 2-pixel white outline over a fully transparent fill, so only the edge shows.
            _border.Graphics.LineStyle(0xFFFFFF, 2);
            _border.Graphics.BeginFill(new Color32(0, 0, 0, 0));
            _border.Graphics.DrawRect(0, 0, width, height);
            _border.Graphics.EndFill();
        }

        protected override void OnAddedToStage(object sender, System.EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            // Lays the row out on entering the stage, which covers sizes assigned through the
            // protected fields without going through Width or Height.
            Resize();
        }

        /// <summary>
        /// BoolControlButton's override calls ResizeState itself rather than base.Resize.
        /// </summary>
        protected virtual void Resize()
        {
            ResizeState();
            // With a width of 200 and label X of 10, the label gets 180 pixels.
            label.Width = width - label.X * 2.0f;
        }
    }

}
