/*
 * Button whose caption is written through a TextBox wrapped lazily around the label text field.
 */
using Ixtarex.Casper;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared
{
    //Used with label:textfield
    public class LabelButton : Button
    {
        public Textfield label;

        private TextBox _label;

        public string Label
        {
            set
            {
                // The TextBox is built on the first assignment and reused after that, so later
                // sets only change its text.
                if (_label == null)
                {
                    _label = new TextBox(label, "", false, false, true);
                }

                _label.Text = value;
            }
        }
    }
}
