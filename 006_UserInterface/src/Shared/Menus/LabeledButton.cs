/*
 * A clip button with a background and a text label, whose text is set through a TextBox that wraps
 * the label field; disabling the button dims both parts.
 */
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Shared.Menus
{
    public class LabeledButton : ClipButton
    {
        public MovieClip background;
        public Textfield label;
        public TextBox textBox;

        public LabeledButton() : base(60)
        {
            textBox = new TextBox(label, null);
        }

        public string Label
        {
            get => textBox.Text;
            set => textBox.Text = value;
        }

        public override string State
        {
            set
            {
                base.State = value;
                // Only the "disabled" state halves opacity; every other state brings back full
                // opacity.
                background.Alpha = textBox.Alpha = value == "disabled" ? 0.5f : 1f;
            }
        }
    }
}
