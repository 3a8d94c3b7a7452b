/*
 * Gives a preset button its look for each state: "selected" and "pressed" show the selected frame
 * and colour, every other state the normal ones.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Text;
using UserInterface.Core;
using MovieClip = Ixtarex.Engine.UI.Flash.Display.MovieClip;

namespace UserInterface.Menus.Character
{
    [Aspect]
    public class PresetButton : Button
    {
        public MovieClip back;
        public LocalizedTextBox Title;

        public PresetButton()
        {
            // The title text is wrapped from the child clip named "textfield" so it can be
            // localized and recoloured.
            Title = new LocalizedTextBox(GetChildByName("textfield") as Ixtarex.Engine.UI.Flash.Text.Textfield);
            // Child clips take no mouse input, so the button itself receives the interaction.
            MouseChildren = false;
        }

        [PropertyOverride] [FastAccess]
        public override string State
        {
            set
            {
                base.State = value;
                if (value == "selected" || value == "pressed")
                {
                    back.GotoAndStop("selected");
                    Title.Color = Registry.PresetSelectedColor;
                }
                else
                {
                    back.GotoAndStop("normal");
                    Title.Color = Registry.PresetDefaultColor;
                }
            }
        }
    }
}
