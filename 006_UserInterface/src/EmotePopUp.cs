/*
 * Plays one emote for a player in three timed stages. Show sets the emote frame, writes the
 * player's name into the animation label and starts the animation. A timer then calls TimedStop,
 * which plays the avatar's exit and schedules MoveOut to rewind every clip and hide the pop-up. A
 * coroutine rewinds the avatar and hides the highlight two yields after the animation starts.
 */
using System.Collections;
using System.Collections.Generic;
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
            public partial class EmotePopUp : EmoteBase
            {
                public MovieClip animation;
                public MovieClip background;

                private bool isShown;

                public EmotePopUp()
                {
                    AddListeners();
                }

                /// <summary>
                /// The background frame is the club's index in the database.
                /// </summary>
                public void SetClub(Club.ID clubId)
                {
                    background.gotoAndStop(clubId.ToIndex(db));
                }

                public void Show(Database db, BBRPlayerProfileData playerProfile, DB.Emotes emote)
                {
                    SetData(db, emote);
                    
                    // First stage: after 5 timer units, TimedStop starts the exit.
                    var t = new ProgressTimer(5, (timer, param) => TimedStop());
                    

                    var playerLabel = animation.label as PlayerName;

                    MySetLoc(playerProfile.GetName(db), emote, playerLabel);

                    animation.Play();
                    // Waits two yields so the reset runs after the animation has started; the ?.
                    // operators skip missing children.
                    IEnumerator resetFrame()
                    {
                        yield return null;
                        yield return null;
                        
                            avatar?.gotoAndPlay(1);
                            selected?.SetVisible( false);
                        

                        yield break;
                    }
                    GameClip.instance.StartCoroutine(resetFrame());
                    GameClip.instance.AddTimer(t);
                    isShown = false;
                }
                public void Hide()
                {
                }

                public void TimedStop()
                {
                    // This frame label must exist on the avatar timeline.
                    avatar.gotoAndPlay("spitChewOut");
                    background.Play();

                    if (label != null)
                        label.Visible = false;

                    animation?.gotoAndStop(1);
                    // Rewinds now and plays from the next frame, so the animation restarts from
                    // frame 1.
                    animation.NextFrame(() => animation.Play());

                    // Second stage: MoveOut after 45 more timer units.
                    var t = new ProgressTimer(45, MoveOut);

                    GameClip.instance.AddTimer(t);
                    isShown = true;

                }

                /// <summary>
                /// Last stage: hides and puts this clip and its children back on frame 1, so the
                /// next Show starts from the beginning.
                /// </summary>
                private void MoveOut(ProgressTimer timer, object param)
                {
                    isShown = false;
                    Visible = false;

                    avatar.gotoAndStop(1);
                    background.gotoAndStop(1);
                    gotoAndStop(1);
                    animation.gotoAndStop(1);
                }
            }

        }
    }
}
