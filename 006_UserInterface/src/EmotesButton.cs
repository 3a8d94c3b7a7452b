/*
 * Emote toggle button. The Enabled setter maps the flag onto Disabled and onto a state name.
 */
using SharedComponents.UserInterface.Control;

namespace UserInterface
{
    namespace HUD
    {
        namespace Emotes
        {
            public partial class EmotesButton : GenericAudioButton
            {
                public override bool Enabled
                {
                    set
                    {
                        this.Disabled = !value;
                        // Sends "normal" or "disable" to the State setter below, whose empty body
                        // ignores it.
                        this.State = value ? "normal" : "disable";
                    }
                }

                public override string State
                {
                    set
                    {
                        
                    }
                }
            }
        }
    }
}
