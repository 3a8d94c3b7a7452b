/*
 * Sets up a button with an unlock caption and an amount text, and shows presses by brightening the
 * whole button. The constructor wraps two named child text fields. The State setter runs the base
 * state change first and then adjusts the brightness.
 */
using System.Collections;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Debug;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Text;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Text;
using StrEnumerator = System.Collections.Generic.IEnumerator<object>;
using StrEx = System.Collections.Generic.IEnumerable<object>;
namespace UserInterface.Shared.Menus
{
    public class UnlockButton : global::Ixtarex.Casper.Interaction.Button, IFastAccess
    {
        public LocalizedTextBox UnlockText;
        public TextBox Amount;
        public MovieClip background;

        public UnlockButton()
        {
            // The children are found by name, and the as-cast gives null if a child is missing or
            // is not a Textfield.
            UnlockText = new LocalizedTextBox(GetChildByName("unlockText") as Textfield);
            Amount = new TextBox(GetChildByName("amount") as Textfield);
            // Turning off MouseChildren stops the child clips from catching input, so the button
            // gets the input instead.
            MouseChildren = false;
        }

        public override float Width
        {
            // Layout width comes from the background clip only, not from the text children.
            get { return background.Width; }
        }

        public override string State
        {
            set
            {
                base.State = value;
                // Normal and disabled reset the brightness to 0, and pressed raises it to 0.3. Any
                // other state keeps the brightness it already had.
                switch (value)
                {
                    case "normal":
                    case "disabled":
                        ColorFilters.SetBrightness(this, 0);
                        break;
                    case "pressed":
                        ColorFilters.SetBrightness(this, 0.3f);
                        break;
                }
            }
        }
    }
}
