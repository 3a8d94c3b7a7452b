/*
 * Batting help page that drives a BattingTutorial with previous and next arrow buttons and a
 * localized "page X of Y" counter. Show binds the tutorial to the help_messages holder, starts it
 * on page 0 and wires the arrows. Every page change ends in SetPage, whether it comes from the
 * arrows, SetToLastPage or the tutorial's goto-page callback. SetPage re-reads the arrow widths,
 * shows only the arrows that can move, repositions them and refreshes the counter text.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Timeline;
using Ixtarex.Casper.UI;
using Ixtarex.Casper.Utils;
using Ixtarex.Engine;
using Ixtarex.Engine.LocSys;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Logs;
using System.Dynamic;
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Tutorial;
using SharedComponents.UserInterface.Control;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            /// <summary>
            /// 击球帮助
            /// </summary>
            public class BattingHelp : BaseSection
            {
                /// <summary>
                /// Paged help content; its current page decides arrow visibility and the counter
                /// values.
                /// </summary>
                public BattingTutorial battingTutorial;

                public TabButton nextButton;

                public TabButton prevButton;

                public Textfield pageCount;

                public MovieClip title;

                /// <summary>
                /// Cached width of the next arrow's art, refreshed on each SetPage; it stays 0
                /// until the art is found.
                /// </summary>
                private float nextButtonX;

                private float prevButtonX;

                /// <summary>
                /// Resets to the first page, and refreshes the controls only when the tutorial has
                /// at least one page.
                /// </summary>
                private void UpdateTitle()
                {
                    battingTutorial.SetPage(0);

                    if (battingTutorial.NumPages() > 0)
                    {
                        SetPage();
                    }
                }

                public void SetLanguage()
                {
                    pageCount.Text = Language.GetString(LocId.BATTING_PAGE_NUM);
                    // The tutorial's page id is zero-based, so one is added for display: page id 0
                    // reads as page 1 of NumPages.
                    pageCount.SetTextValue("current_page", battingTutorial.CurMessageID() + 1);
                    pageCount.SetTextValue("total_page", battingTutorial.NumPages());
                }

                /// <summary>
                /// Stores the controller and, when one is given, makes this section its target; a
                /// null controller is stored without a target being set.
                /// </summary>
                public void SetController(ControllerInput controllerInput)
                {
                    Controller = controllerInput;

                    if (Controller != null)
                    {
                        Controller.SetTarget(this);
                    }
                }

                public void SetToLastPage()
                {
                    battingTutorial.GoToLastPage();
                    SetPage();
                }

                public override void Show()
                {
                    // The target height leaves 5 units below the section's actual height. The
                    // goto-page callback is registered before paging starts, so page jumps made by
                    // the tutorial itself also refresh the arrows and counter.
                    battingTutorial.SetTarget(Holder.go("help_messages"), GetActualHeight() - 5);
                    battingTutorial.SetGotoPageCallback(SetPage);
                    battingTutorial.SetPage(0);

                    SetPage();

                    nextButton.AddEventListener(Button.EventType.CLICK, NextPage);
                    prevButton.AddEventListener(Button.EventType.CLICK, PrevPage);

                    if (assets.Find("menu_batting_help", out HolderMC battingHelp, title))
                    {
                        battingHelp.visible = true;
                    }

                    base.Show();
                }

                private void SetPage()
                {
                    if (assets.Find("arrow_next", out HolderMC nextButtonMC, nextButton))
                        nextButtonX = nextButtonMC.width;

                    if (assets.Find("arrow_next", out HolderMC prevButtonMC, prevButton))
                        prevButtonX = prevButtonMC.width;

                    // Arrows hide at the ends: on the first page only next shows, and on the last
                    // page only prev shows.
                    nextButton.visible = !battingTutorial.IsLastPage();
                    prevButton.visible = !battingTutorial.IsFirstPage();

                    // Positions come from the next arrow's width. With width 40 and both arrows
                    // shown, prev sits at 21 and next at 30; with only next shown, it sits at 21.
                    if (nextButton.visible && prevButton.visible)
                    {
                        prevButton.x = nextButtonX / 2 + 1;
                        nextButton.x = nextButtonX / 2 + 10;
                    }
                    else if (nextButton.visible)
                    {
                        nextButton.x = nextButtonX / 2 + 1;
                    }
                    else if (prevButton.visible)
                    {
                        prevButton.x = (float)((prevButtonX / 2.0) + 1);
                    }

                    SetLanguage();
                }

                private void NextPage(object obj)
                {
                    battingTutorial.NextPage();
                    SetPage();
                }

                private void PrevPage(object obj)
                {
                    battingTutorial.PrevPage();
                    SetPage();
                }
            }
        }
    }
}
