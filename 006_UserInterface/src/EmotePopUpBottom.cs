/*
 * Bottom slot of EmotesPopUp; it stays hidden until ShowEmote picks it.
 */
namespace UserInterface
{
    namespace HUD
    {
        namespace Emotes
        {
            public class EmotePopUpBottom : EmotePopUp
            {
                public EmotePopUpBottom()
                {
                    SetVisible(false);
                }
            }
        }
    }
}
