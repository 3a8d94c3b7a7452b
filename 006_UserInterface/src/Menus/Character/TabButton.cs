/*
 * A category tab button showing one of four icons. The icon and highlight clips are stopped at
 * construction and moved to a frame named after the category. Depending on the button state, only
 * one of the two clips is visible at a time.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Character
{
    public class TabButton : ClipButton, IFastAccess
    {
        public const string Head = "Head";
        public const string Top = "Top";
        public const string Bottom = "Bottom";
        public const string Skin = "Skin";

        public MovieClip icon;
        public MovieClip selected;

        public TabButton() : base(60)
        {
            icon.Stop();
            selected.Stop();
        }

        private string _type;

        public string Type
        {
            get => _type;
            // Only the four category constants are accepted. Any other value clears _type and
            // leaves both clips on their current frames.
            set
            {
                switch (value)
                {
                    case Head:
                    case Top:
                    case Bottom:
                    case Skin:
                        _type = value;
                        icon.GotoAndStop(_type);
                        selected.GotoAndStop(_type);
                        break;
                    default:
                        _type = null;
                        break;
                }
            }
        }


        public override string State
        {
            set
            {
                base.State = value;

                // The highlight clip shows in the Selected and Pressed states, and the icon shows
                // in every other state.
                selected.Visible = (value == StateSelected || value == StatePressed);
                icon.Visible = !selected.Visible;
            }
        }
    }
}
