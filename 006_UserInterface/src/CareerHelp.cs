/*
 * Career help page that works the same way as the batting page. Show binds a CareerTutorial to the
 * help_messages holder, starts it at page 0 and wires the previous and next arrows. After every
 * page move, SetPage shows only the usable arrows, places them and refreshes the "page X of Y"
 * text. No goto-page callback is set here, so only Show and arrow clicks refresh the controls.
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
using UserInterface.Menus.Shared;
using UserInterface.Menus.Shared.Interactive;
using UserInterface.Menus.Shared.Tutorial;
using static StudioManager;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            /// <summary>
            /// 生涯模式帮助
            /// </summary>
            public class CareerHelp : BaseSection
            {
                /// <summary>
                /// Paged career help; its page position decides arrow visibility and the counter
                /// values.
                /// </summary>
                public CareerTutorial careerTutorial;

                public TabButton nextButton;

                public TabButton prevButton;

                public Textfield pageCount;

                public MovieClip title;

                private float nextButtonX;

                private float prevButtonX;

                /// <summary>
                /// 设置语言
                /// </summary>
                public void SetLanguage()
                {
                    pageCount.Text = Language.GetString(LocId.CAREER_TUTORIAL_PAGE_NUM);
                    // The zero-based page id plus one is shown as the current page, and NumPages
                    // as the total.
                    pageCount.SetTextValue("current_page", careerTutorial.CurMessageID() + 1);
                    pageCount.SetTextValue("total_page", careerTutorial.NumPages());
                }

                public override void Show()
                {
                    // Binding has to come before SetPage(0), because paging happens inside this
                    // target; the height is the section's actual height minus 5.
                    careerTutorial.SetTarget(Holder.go("help_messages"), base.GetActualHeight() - 5);
                    careerTutorial.SetPage(0);
                    SetPage();
                    nextButton.AddEventListener(Button.EventType.CLICK, NextPage);
                    prevButton.AddEventListener(Button.EventType.CLICK, PrevPage);
                    // Shows the career heading inside the title clip; if the heading is missing an
                    // assertion fires, but Show still goes on.
                    if (assets.Find("menu_career_help", out HolderMC holderMC, title))
                    {
                        holderMC.visible = true;
                    }
                    else
                    {
                        Utilities.Assert(false, "(CareerHelpMenu) Can't find batting help");
                    }
                    base.Show();
                }

                private void SetPage()
                {
                    if (assets.Find("arrow_next", out HolderMC nextButtonMC, nextButton))
                        nextButtonX = nextButtonMC.width;
                    if (assets.Find("arrow_next", out HolderMC prevButtonMC, prevButton))
                        prevButtonX = prevButtonMC.width;

                    nextButton.visible = !careerTutorial.IsLastPage();
                    prevButton.visible = !careerTutorial.IsFirstPage();

                    // With both arrows visible they sit at half the next arrow's width plus 1 and
                    // plus 10, so a width of 30 gives 16 and 25. A single visible arrow sits at
                    // half of its own art width plus 1.
                    if (nextButton.visible && prevButton.visible)
                    {
                        prevButton.x = nextButtonX / 2 + 1;
                        nextButton.x = nextButtonX / 2 + 10;
                    }
                    else if (nextButton.visible)
                    {
                        nextButton.x = (float)((nextButtonX / 2.0) + 1);
                    }
                    else if (prevButton.visible)
                    {
                        prevButton.x = (float)((prevButtonX / 2.0) + 1);
                    }

                    SetLanguage();
                }

                /// <summary>
                /// Click handlers move the tutorial first and then call SetPage, so the arrows and
                /// counter match the new page.
                /// </summary>
                private void NextPage(object obj)
                {
                    careerTutorial.NextPage();
                    SetPage();
                }

                private void PrevPage(object obj)
                {
                    careerTutorial.PrevPage();
                    SetPage();
                }
            }
        }
    }
}
