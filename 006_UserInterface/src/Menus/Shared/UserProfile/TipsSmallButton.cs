/*
 * Small tips button whose highlight clip shows for the literal "rollover" state and hides for all
 * others.
 */
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.UserProfile
{
    public class TipsSmallButton : GenericAudioButton
    {
        public MovieClip selected;
        public MovieClip newMarker;
        

        public override string State {
            set {
                switch (value) {
                    // Matched by string literal, so the value must equal "rollover" exactly.
                    case "rollover":
                        selected.visible = true;
                        break;
                    default: 
                        selected.visible = false;
                        break;
                }
            }
        }
    }
}
