/*
 * A tutorial text box of fixed size, worked out from the text field's position and size with equal
 * margins assumed on both sides. The text grows in height to fit, each new text is centred
 * vertically, and Width and Height report that fixed size times the clip's scale.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Tutorial
{
    [FastAccess("[UserInterface.dll]UserInterface.Tutorial.Dialog")]
    public partial class Dialog : MovieClip, IFastAccess
    {
        private readonly TextBox _textBox;
        private readonly float _width;
        private readonly float _height;

        //============================================================
        public Dialog()
        {
            Textfield textfield = GetChildByName("textfield") as Textfield;
            // Without a "textfield" child, the size stays 0 by 0.
            if (textfield != null)
            {
                // A field at X 10 that is 200 wide gives a box 220 wide.
                _width = textfield.X * 2 + textfield.Width;
                _height = textfield.Y * 2 + textfield.Height;
            }
            _textBox = new TextBox(textfield,
                new TextBox.Format()
                {
                    Multiline = true,
                    HeightAdjustment = TextBox.AdjustmentType.FitToText
                });
        }

        //============================================================
        public string Text
        {
            get { return _textBox.Text; }
            set
            {
                _textBox.Text = value;
                // With a box height of 100 and text 40 high, Y becomes 30; text taller than the
                // box gets a negative Y.
                _textBox.Y = (_height - _textBox.Height) / 2;
            }
        }

        public override float Width { get { return _width * ScaleX; } }
        public override float Height { get { return _height * ScaleY; } }
    }
}
