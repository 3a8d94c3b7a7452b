/*
 * Shows one commentator line in the HUD. Show cancels the main bridge's pending timeout and
 * rewinds the clip; for Joey it also fills the dialog and plays the intro. It then arms a short
 * reveal timer that shows Joey's text or the Elvis animation, plus a display timer that, in play
 * mode, restarts the bridge's timeout so the game returns to play mode after a delay that depends
 * on the mode. Joey's line chains the show-end, hide-start and hold steps, ending in Hide. All
 * timers run through GameClip.instance.
 */
using System;
using DB;
using Ixtarex.Casper.Asset;
using static Ixtarex.Casper.Game.Gestures;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface
{
    namespace HUD
    {
        namespace Commentaries
        {
            public partial class CommentaryBox : MovieClip
            {
                /// <summary>
                /// Child clip for Joey's subtitle; Show passes it the text through SetText and,
                /// after the reveal, through its tf field.
                /// </summary>
                public Dialog dialog;
                /// <summary>
                /// Used both as the audio lead-in passed to the reveal timer and as the hold time
                /// in HoldAnimation; it is static and public, so changing it affects every box.
                /// </summary>
                public static int COMMENTARY_AUDIO_DELAY = 500;

                /// <summary>
                /// Set by Show to displayTime plus COMMENTARY_AUDIO_DELAY; a duration of 2.5 gives
                /// 2500 + 500 = 3000.
                /// </summary>
                public uint delayCompensation = 0;
                /// <summary>
                /// Timeline frame labels; PlayFrame and the timer callbacks compare against these
                /// exact strings, so they must match the clip.
                /// </summary>
                private const string SHOW_START_FRAME = "commentatorIn_start";
                private const string SHOW_END_FRAME = "commentatorIn_end";
                private const string HIDE_START_FRAME = "commentatorOut_start";
                private const string HIDE_END_FRAME = "commentatorOut_end";

                /// <summary>
                /// data.duration scaled by 1000 and truncated to uint by Show.
                /// </summary>
                private uint displayTime;

                /// <summary>
                /// Built in the reveal callback, and only outside the tutorial, for a non-empty
                /// textId and a language other than English.
                /// </summary>
                private Ixtarex.Engine.LocId locId;

                /// <summary>
                /// Set true by Show and cleared by HideInstantly; PlaySound logs when it is false.
                /// </summary>
                private bool isCommentaryShown = false;

                public CommentaryBox()
                {
                    // Starts hidden; nothing appears until Show.
                    SetVisible( false);

                }

                /// <summary>
                /// Overload that never forces display.
                /// </summary>
                public void Show(MainBridgeComponent mainBridge, CommentaryData data, bool isEnabled, bool isAudioEnabled)
                {
                    Show(mainBridge, data, isEnabled, isAudioEnabled, false);
                }

                /// <summary>
                /// Returns early on null data, and on a result-category commentary when forceShow
                /// is set. The reveal and display timers are only created and started when
                /// areSubtitlesEnabled is true.
                /// </summary>
                public void Show(MainBridgeComponent mainBridge, CommentaryData data, bool areSubtitlesEnabled, bool isAudioEnabled, bool forceShow)
                {
                    if (data == null)
                        return;

                    if (data.category == Commentary.Categories.result && forceShow)
                        return;

                    // Removing the old timeout first keeps it from firing GoTo_InPlayMode while
                    // the new commentary is on screen.
                    if (mainBridge.currentTimoutTimer != null)
                        GameClip.instance.RemoveTimer(mainBridge.currentTimoutTimer);

                    gotoAndStop(1);
                    if (data.commentator == Commentary.Commentators.Joey)
                    {
                        dialog.SetText(data.text);
                        PlayFrame(SHOW_START_FRAME);
                    }
                    SetVisible( true);
                    isCommentaryShown = true;

                    // Reveal delay: (20 / 30f) * 1000 is 666.66..., truncated to 666.
                    var timer = new ProgressTimer((uint)((20 / 30f) * 1000));
                    timer.OnTimerEnd += (sender, o) =>
                    {
                        if (!Game.BBRGame.instance.Tutorial && !data.textId.IsEmpty() &&
                            !Ixtarex.Casper.Game.Settings.GameSettings.language.Equals(Language.ENGLISH.GetName()))
                        {
                            locId = new Ixtarex.Engine.LocId(data.textId);
                        }


                        if (data.commentator == Commentary.Commentators.Elvis)
                            GameClip.instance.Log("Set Visible to ElvisCommentaryAnimation");

                        // Reveals only for a real commentator, and Joey also needs non-empty text;
                        // an empty Joey line leaves the box on its intro frames.
                        if ((data.commentator != Commentary.Commentators.Joey ||
                             !string.IsNullOrEmpty(data.text)) &&
                            data.commentator != Commentary.Commentators.None)
                        {
                            Visible = true;
                            if (data.commentator == Commentary.Commentators.Joey)
                            {
                                dialog.tf.SetLoc("desc", data.text);
                                // Plays to the show end, then the hide start, then HoldAnimation,
                                // which hides the box after COMMENTARY_AUDIO_DELAY.
                                PlayFrame(SHOW_END_FRAME, () => { PlayFrame(HIDE_START_FRAME, (movieClip) => HoldAnimation(movieClip)); });
                            }
                            else
                            {
                                if (data.commentator == Commentary.Commentators.Elvis)
                                {
                                    GameClip.instance.Log("GotoAndPlay ElvisCommentaryAnimation");

                                    GetMcByAlias("elvisCommentaryAnimaiton", (mc) =>
                                    {
                                        mc.gotoAndPlay(1);
                                    });
                                }
                            }
                        }
                    };


                    displayTime = (uint)(data.duration * 1000f);

                    // need this delaycompensation so it wont be synced by audio or fully displayed if time is too large
                    delayCompensation = displayTime + (uint)COMMENTARY_AUDIO_DELAY;

                    if (areSubtitlesEnabled)
                    {
                        // When this timer ends in play mode, it replaces the bridge's timeout with
                        // one lasting CommentaryDelayInTapSwing if CurrentMode is TapSwing's name,
                        // or CommentaryDelayInATWM otherwise, and that timeout calls
                        // GoTo_InPlayMode.
                        var t = new ProgressTimer(displayTime, param =>
                        {
                            if (param.Equals(HIDE_END_FRAME))
                            {
                                this.NextFrame(() => SetVisible(false));
                            }

                            if (mainBridge.isInPlayMode)
                            {
                                if (mainBridge.currentTimoutTimer != null)
                                    GameClip.instance.RemoveTimer(mainBridge.currentTimoutTimer);
                                mainBridge.currentTimoutTimer = new ProgressTimer(
                                    (uint) (((mainBridge.CurrentMode == TapMode.TapSwing.ToString())
                                                ? (mainBridge.CommentaryDelayInTapSwing)
                                                : (mainBridge.CommentaryDelayInATWM))), null,
                                    mainBridge.GoTo_InPlayMode);
                                GameClip.instance.AddTimer(mainBridge.currentTimoutTimer);
                            }
                        });

                        // register callback only if necessary
                        if (data.commentator == Commentary.Commentators.Joey && !string.IsNullOrEmpty(data.text))
                        {
                            // Hides the box only when the passed object is exactly HIDE_END_FRAME.
                            t.onTimerEndHandler[HIDE_END_FRAME] += (sender, o) =>
                            {
                                if (o as string == HIDE_END_FRAME)
                                {
                                    this.NextFrame(() => SetVisible(false));
                                }
                            };
                        }

                        GameClip.instance.AddTimer(t);

                        // Clears the flag on mainBridge's box, which is the same flag Show just
                        // set when that box is this instance.
                        mainBridge.commentaryBox.isCommentaryShown = false;

                        // Elvis reveals after the plain delay. Other commentators start the timer
                        // with COMMENTARY_AUDIO_DELAY passed in, and only when audio is enabled;
                        // with audio off the reveal timer is not started.
                        if (data.commentator == Commentary.Commentators.Elvis)
                        {
                            timer.Start();
                        }
                        else if (isAudioEnabled)
                        {
                            timer.Start((uint)COMMENTARY_AUDIO_DELAY); // we need COMMENTARY_AUDIO_DELAY miliseconds more to hear the whole thing
                        }
                    }
                }

                /// <summary>
                /// Timer callback; hides on the next frame for any param other than
                /// HIDE_START_FRAME, including null.
                /// </summary>
                public void Hide(ProgressTimer timer, object param)
                {
                    if (!string.Equals(param as string, HIDE_START_FRAME))
                    {
                        this.NextFrame(() => SetVisible(false));
                    }
                }

                /// <summary>
                /// Resets at once with no animation: frame 1, flag cleared, hidden.
                /// </summary>
                public void HideInstantly()
                {
                    gotoAndStop(1);
                    isCommentaryShown = false;
                    this.SetVisible( false);
                }

                private void CommentaryBox_RemovedFromStage(object sender, EventArgs e)
                {

                }

                /// <summary>
                /// Runs when the hide-start segment finishes; after COMMENTARY_AUDIO_DELAY it calls
                /// Hide with whatever param the timer passes.
                /// </summary>
                private void HoldAnimation(MovieClip movie)
                {
                    var t = new ProgressTimer((uint)COMMENTARY_AUDIO_DELAY);
                    t.OnTimerEnd += Hide;
                    GameClip.instance.AddTimer(t);
                }

                /// <summary>
                /// Plays the closing segment, then passes HIDE_END_FRAME so Hide's check lets the
                /// hide through.
                /// </summary>
                private void HideBox(MovieClip movie)
                {
                    PlayFrame(HIDE_END_FRAME, (movieClip) => Hide(null, HIDE_END_FRAME));
                }

                private void PlaySoundString(object[] param)
                {
                }

                /// <summary>
                /// Only writes a log line, and only when the box is not flagged as shown.
                /// </summary>
                private void PlaySound(object[] param)
                {
                    if (!isCommentaryShown)
                    {
                        GameClip.instance.Log("Not played: (isCommentaryShown == false)");
                    }
                }
            }
        }
    }
}
