/*
 * Holds two emote pop-ups, one per side. SetBackgrounds sets each background to its club's frame.
 * ShowEmote reveals this container and the top or bottom pop-up and starts its emote, and Hide
 * rewinds and hides the container.
 */
using DB;
using Game;
using Ixtarex.Casper.Asset;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Jeeves.ClientLib;

namespace UserInterface
{
    namespace HUD
    {
        namespace Emotes
        {
            public class EmotesPopUp : MovieClip
            {
                public EmotePopUpTop emotePopUpTop;
                public EmotePopUpBottom emotePopUpBottom;

                public EmotesPopUp()
                {
                    
                    SetVisible( false);
                }

                public void SetBackgrounds(Database db, Club.ID topClubId, Club.ID bottomClubId)
                {
                    emotePopUpTop.background.gotoAndStop(topClubId.ToIndex(db));
                    emotePopUpBottom.background.gotoAndStop(bottomClubId.ToIndex(db));
                }

                /// <summary>
                /// clubId is not used here; the pop-up keeps the background that SetBackgrounds
                /// gave it.
                /// </summary>
                public void ShowEmote(Database db, BBRPlayerProfileData playerProfile, DB.Emotes emote, Club.ID clubId, bool topPosition)
                {
                    this.SetVisible( true);
                    var popup = topPosition ? (EmotePopUp)emotePopUpTop : emotePopUpBottom;
                    ShowEmote(db, playerProfile, emote, popup);

                }

                /// <summary>
                /// Calls Hide on both pop-ups, then rewinds and hides the container, which also
                /// hides both pop-ups.
                /// </summary>
                public void Hide()
                {
                    emotePopUpBottom.Hide();
                    emotePopUpTop.Hide();
                    gotoAndStop(1);
                    this.SetVisible( false);
                }

                private void ShowEmote(Database db, BBRPlayerProfileData playerProfile, DB.Emotes emote, EmotePopUp popup)
                {
                    popup.SetVisible(true);
                    popup.Show(db, playerProfile, emote);
                }
            }

        }
    }
}
