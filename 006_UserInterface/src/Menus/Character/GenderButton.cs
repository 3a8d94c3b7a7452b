/*
 * A clickable gender choice that pairs a single-line text label with an icon clip; the Label
 * property reads and writes the label's text.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Character
{
    public class GenderButton : ClipButton, IFastAccess
    {
        public const string Male = "Male";
        public const string Female = "Female";

        public GenderTextBox label;
        public MovieClip icon;

        public string Label
        {
            get => label.Text;
            set => label.Text = value;
        }

        public GenderButton() : base(60)
        {
        }
    }
}
