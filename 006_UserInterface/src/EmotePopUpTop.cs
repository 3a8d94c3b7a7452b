/*
 * Top slot of EmotesPopUp; it stays hidden until ShowEmote picks it.
 */
namespace UserInterface
{
    namespace HUD
    {
        namespace Emotes
        {
            public class EmotePopUpTop : EmotePopUp
            {
                public EmotePopUpTop()
                {
                    SetVisible(false);
                }
            }
        }
    }
}
