/*
 * Emote selection grid. The constructor wires eight fixed EmoteOption children, and SetData builds
 * emoteOptionsList from the database and picks a layout from the emote count. Open and Close drive
 * visibility, and the Press methods move a cursor over the list. A chosen option raises its own
 * event, which is forwarded through this class's EmoteSelected. Open and Close are guarded by
 * isOpen, so repeated calls do nothing; Close, Select and navigation use emoteOptionsList, which
 * only SetData fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DB;
using Ixtarex.Casper.Asset;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using static UserInterface.GameBridgeComponent;

namespace UserInterface
{
    namespace HUD
    {
        namespace Emotes
        {
            public partial class EmotesOptions : MovieClip
            {
                public EmoteOption emoteOption1;
                public EmoteOption emoteOption2;
                public EmoteOption emoteOption3;
                public EmoteOption emoteOption4;
                public EmoteOption emoteOption5;
                public EmoteOption emoteOption6;
                public EmoteOption emoteOption7;
                public EmoteOption emoteOption8;

                /// <summary>
                /// Options in display order, rebuilt by SetData; cursor indices 0 to 7 are
                /// positions in this list, not the m_Id values 1 to 8.
                /// </summary>
                private List<EmoteOption> emoteOptionsList; 

                private Timer t;

                private bool isOpen = false;
                public bool IsOpen { get { return isOpen; } }
                /// <summary>
                /// Set while the closing animation plays; cleared by Open.
                /// </summary>
                private bool isClosing = false;
                /// <summary>
                /// Cursor for the Press methods; it can pass the end of a short list, where nothing
                /// is highlighted, and Select clamps it.
                /// </summary>
                private int currentSelected;


                #region Events

                public event EmoteSelectionDelegate EmoteSelected;
                public void EmoteSelection(DB.Emotes emote, Database db)
                {
                    if (EmoteSelected != null) EmoteSelected(emote, db);
                }
                #endregion

                public EmotesOptions()
                {
                    AddListeners();
                    // Holds the timeline only when it reports frame 0.
                    if (currentFrame == 0)
                    {
                        Stop();
                    }
                    SetVisible( false);

                    // Gives each option a 1-based id, the shared selection handler and the tap
                    // handler name; all eight children must be present in the clip.
                    emoteOption1.m_Id = 1;
                    emoteOption1.EmoteSelected += list_EmoteSelected;
                    emoteOption1.touchTapFunctionName = "EmoteOption_TouchTap";
                    emoteOption2.m_Id = 2;
                    emoteOption2.EmoteSelected += list_EmoteSelected;
                    emoteOption2.touchTapFunctionName = "EmoteOption_TouchTap";
                    emoteOption3.m_Id = 3;
                    emoteOption3.EmoteSelected += list_EmoteSelected;
                    emoteOption3.touchTapFunctionName = "EmoteOption_TouchTap";
                    emoteOption4.m_Id = 4;
                    emoteOption4.EmoteSelected += list_EmoteSelected;
                    emoteOption4.touchTapFunctionName = "EmoteOption_TouchTap";
                    emoteOption5.m_Id = 5;
                    emoteOption5.EmoteSelected += list_EmoteSelected;
                    emoteOption5.touchTapFunctionName = "EmoteOption_TouchTap";
                    emoteOption6.m_Id = 6;
                    emoteOption6.EmoteSelected += list_EmoteSelected;
                    emoteOption6.touchTapFunctionName = "EmoteOption_TouchTap";
                    emoteOption7.m_Id = 7;
                    emoteOption7.EmoteSelected += list_EmoteSelected;
                    emoteOption7.touchTapFunctionName = "EmoteOption_TouchTap";
                    emoteOption8.m_Id = 8;
                    emoteOption8.EmoteSelected += list_EmoteSelected;
                    emoteOption8.touchTapFunctionName = "EmoteOption_TouchTap";
                }

                public void ToogleStatus()
                {
                    
                    if (isOpen)
                    {
                        Close();
                    }
                    else
                    {
                        Open();
                    }
                }

                public void Open()
                {
                    // Rewinds to frame 1 and shows the grid; does nothing when already open.
                    if(isOpen == false)
                    {
                        gotoAndStop(1);
                        isOpen = true;
                        isClosing = false;
                        SetVisible( true);
                    }
                }

                public void Close()
                {
                    Close(false);
                }

                /// <summary>
                /// Stops and hides every option. When instant, it jumps to the last frame;
                /// otherwise it plays the closing animation from the next frame.
                /// </summary>
                public void Close(bool instant)
                {
                    if (isOpen == true)
                    {
                        for (int i = 0; i < emoteOptionsList.Count; i++)
                        {
                            emoteOptionsList[i].Stop();
                            emoteOptionsList[i].SetVisible( false);

                        }
                        isOpen = false;
                        if(instant)
                        {
                            gotoAndStop(totalFrames);
                            return;
                        }
                        isClosing = true;
                        this.NextFrame(Play);

                    }
                }

                public void SetData(Database db, Club.ID clubId, bool isAttacking)
                {
                    // The emote list depends on the club, the current language setting and whether
                    // the player is attacking.
                    SetData(db, DB.Emotes.List(clubId, Ixtarex.Casper.Game.Settings.GameSettings.language, isAttacking));
                }

                public override void Dispose()
                {
                    RemoveListeners();
                    DisposeList(emoteOptionsList);
                    base.Dispose();
                    
                }
                /// <summary>
                /// Each run of the timer callback handles option i and then advances i, so
                /// successive runs step through the list. While open it shows and plays that
                /// option; while closed it instantly closes one that is showing.
                /// </summary>
                private void WaitAndPlay()
                {
                    int i = 0;
                    var timer = new ProgressTimer(6, o =>
                    {
                        if (isOpen == true && i >= 0 && i < emoteOptionsList.Count)
                        {
                            var movie = emoteOptionsList[i];
                            if (movie != null)
                            {
                                movie.SetVisible(true);

                                movie.Play();
                            }
                        }
                        if (isOpen == false && i >= 0 && i < emoteOptionsList.Count && i < emoteOptionsList.Count && emoteOptionsList[i].isShowing)
                        {
                            emoteOptionsList[i].Close(true);
                        }
                        i++;
                    });
                    GameClip.instance.AddTimer(timer);
                }

                #region Buttons
                /// <summary>
                /// Clamps the cursor into range before choosing; with 5 options and the cursor at
                /// 7, index 4 is chosen.
                /// </summary>
                public void Select()
                {
                    if (currentSelected >= emoteOptionsList.Count)
                        currentSelected = emoteOptionsList.Count - 1;

                    if (currentSelected < 0)
                        currentSelected = 0;

                    if (emoteOptionsList[currentSelected] != null)
                        emoteOptionsList[currentSelected].ChooseEmote();
                }

                /// <summary>
                /// Clears every highlight so only the new one stays lit.
                /// </summary>
                public void HideAllSelected()
                {
                    emoteOptionsList.ForEach(option => option.Selected = false);
                }

                /// <summary>
                /// Left moves follow fixed jumps: 0 and 1 go to 6 and 7, and 4 and 5 go to 2 and 3.
                /// Every other index steps down by one, so 2 goes to 1.
                /// </summary>
                public void PressLeft()
                {
                    HideAllSelected();
                    switch (currentSelected)
                    {
                        case 0:
                            currentSelected = 6;
                            break;

                        case 1:
                            currentSelected = 7;
                            break;

                        case 4:
                            currentSelected = 2;
                            break;

                        case 5:
                            currentSelected = 3;
                            break;

                        default:
                            currentSelected = currentSelected - 1;
                            break;
                    }

                    // Highlights only when the new index exists in the list; in a smaller grid the
                    // cursor can rest on an empty slot.
                    if (currentSelected < emoteOptionsList.Count && emoteOptionsList[currentSelected] != null)
                        emoteOptionsList[currentSelected].Selected = true;
                }

                /// <summary>
                /// Reverse of PressLeft: 2 and 3 go to 4 and 5, and 6 and 7 go to 0 and 1. Every
                /// other index steps up by one, so 0 goes to 1 and 5 to 6.
                /// </summary>
                public void PressRight()
                {
                    HideAllSelected();
                    switch (currentSelected)
                    {
                        case 2:
                            currentSelected = 4;
                            break;
                        case 3:
                            currentSelected = 5;
                            break;
                        case 6:
                            currentSelected = 0;
                            break;
                        case 7:
                            currentSelected = 1;
                            break;
                        default:
                            currentSelected = currentSelected + 1;
                            break;
                    }


                    if(currentSelected < emoteOptionsList.Count && emoteOptionsList[currentSelected] != null)
                        emoteOptionsList[currentSelected].Selected = true;
                }

                /// <summary>
                /// Up moves cycle within two columns, 2 to 6 to 4 to 2 and 3 to 7 to 5 to 3; 0, 1
                /// and any other index stay put.
                /// </summary>
                public void PressUp()
                {
                    HideAllSelected();
                    switch (currentSelected)
                    {
                        case 2:
                            currentSelected = 6;
                            break;
                        case 3:
                            currentSelected = 7;
                            break;
                        case 0:
                            currentSelected = 0;
                            break;
                        case 1:
                            currentSelected = 1;
                            break;
                        case 4:
                            currentSelected = 2;
                            break;
                        case 5:
                            currentSelected = 3;
                            break;
                        case 6:
                            currentSelected = 4;
                            break;
                        case 7:
                            currentSelected = 5;
                            break;
                        default:
                            break;
                    }

                    if (currentSelected < emoteOptionsList.Count && emoteOptionsList[currentSelected] != null)
                        emoteOptionsList[currentSelected].Selected = true;
                }

                /// <summary>
                /// Reverse of PressUp: 2 to 4 to 6 to 2 and 3 to 5 to 7 to 3; 0 and 1 stay put.
                /// </summary>
                public void PressDown()
                {
                    HideAllSelected();
                    switch (currentSelected)
                    {
                        case 0:
                            currentSelected = 0;
                            break;
                        case 1:
                            currentSelected = 1;
                            break;
                        case 2:
                            currentSelected = 4;
                            break;
                        case 3:
                            currentSelected = 5;
                            break;
                        case 4:
                            currentSelected = 6;
                            break;
                        case 5:
                            currentSelected = 7;
                            break;
                        case 6:
                            currentSelected = 2;
                            break;
                        case 7:
                            currentSelected = 3;
                            break;
                        default:
                            break;
                    }


                    if (currentSelected < emoteOptionsList.Count && emoteOptionsList[currentSelected] != null)
                        emoteOptionsList[currentSelected].Selected = true;
                }
                #endregion

                /// <summary>
                /// Replaces the list, picks a layout from the count and lets SetLayout place the
                /// options, then rebuilds the display children. Null or empty emotes leave the list
                /// empty.
                /// </summary>
                private void SetData(Database db, List<DB.Emotes> emotes)
                {
                    emoteOptionsList = new List<EmoteOption>();

                    if (emotes != null && emotes.Count > 0)
                    {
                        for (int i = 0; i < emoteOptionsList.Count; i++)
                        {
                            emoteOptionsList[i].Dispose();
                        }

                        emoteOptionsList.Clear();

                        var count = emotes.Count;
                        // Rows past the first four: 5 emotes give ceil(0.5) = 1, 7 give ceil(1.5)
                        // = 2, and 8 give 2.
                        var numberOfRowsToDisplay = (int)Math.Ceiling((count - 4) / 2f);

                        Layout layout = GetLayout(count, numberOfRowsToDisplay);

                        SetLayout(db, emotes, layout);

                        // Removes every option and adds them back in list order, so their draw
                        // order matches the list; each option's EmoteEmpty label is moved into the
                        // option first.
                        for (int i = emoteOptionsList.Count - 1; i >= 0; i--)
                        {
                            RemoveChildNoFlash((MovieClip)emoteOptionsList[i]);
                        }

                        for (int i = 0; i < emoteOptionsList.Count; i++)
                        {
                            var eo = emoteOptionsList[i];
                            var empty = eo.label as EmoteEmpty;
                            eo.AddChild(empty);
                            AddChild(eo);

                        }
                    }

                }

                /// <summary>
                /// With the rows SetData passes, 5 emotes always give 1 row, so Layout5, and 7
                /// always give 2, so Layout8Axb. Counts above 8 use Layout8.
                /// </summary>
                private Layout GetLayout(int count, int numberOfRowsToDisplay)
                {
                    Layout layout;
                    if (count == 0)
                    {
                        layout = Layout.Layout0;
                    }
                    else if (count == 1)
                    {
                        layout = Layout.Layout1;
                    }
                    else if (count == 2)
                    {
                        layout = Layout.Layout2;
                    }
                    else if (count == 3)
                    {
                        layout = Layout.Layout3;
                    }
                    else if (count == 4)
                    {
                        layout = Layout.Layout4;
                    }
                    else if (count == 5)
                    {
                        layout = numberOfRowsToDisplay == 2 ? Layout.Layout6Axb : Layout.Layout5; // layout 6 = layout 5, but the order is different - from bottom to up instead of from left to right
                    }
                    else if (count == 6)
                    {
                        layout = Layout.Layout6;
                    }
                    else if (count == 7)
                    {
                        layout = numberOfRowsToDisplay == 2 ? Layout.Layout8Axb : Layout.Layout7; // layout 8 = layout 7, but the order is different - from bottom to up instead of from left to right
                    }
                    else
                    {
                        layout = Layout.Layout8;
                    }

                    return layout;
                }

                private void CancelMovieTouch(MovieClip movie)
                {
                    CancelTouch(movie);
                }

                private void CancelOptionTouch(MovieClip movie)
                {
                    CancelTouch(movie);
                }

                /// <summary>
                /// Detaches the label and the option; the frame jump one frame later uses this
                /// container's totalFrames, not the option's.
                /// </summary>
                private void RemoveOption(EmoteOption option)
                {
                    RemoveChild((MovieClip)option.label);
                    option.NextFrame(() => option.gotoAndStop(totalFrames - 1));
                    RemoveChild((MovieClip)option);
                }

            }

        }
    }
}
