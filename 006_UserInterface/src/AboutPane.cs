/*
 * Fills a grid scroll pane with credit panels in two passes. The first pass creates one
 * CreditsPanel for every grid cell (nRows by nColumns), wires its taps and places it by column and
 * row spacing. The second pass writes the localized organization, job and credit lines into the
 * panel whose cell matches each credit's position in the list. Layout stays off while this happens
 * and is switched back on only after the grid is refreshed, so the pane lays itself out once
 * against finished content before the scroll range is checked.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.LocSys;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using System.Collections.Generic;
using UserInterface.Menus.Shared;
using Ixtarex.Casper;
using static UserInterface.Utils;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            public class AboutPane : ScrollPane
            {
                public new void SetItems(List<DB.Credit> list)
                {
                    // Automatic layout is held off until every cell exists; it comes back on only
                    // after RefreshGridItems.
                    DoLayout = false;
                    itemHolderSprite = new Sprite("Tips Pane (Container)");
                    itemHolderSprite.parent = this;
                    items = new List<ScrollPane.ItemObj>();

                    for (var row = 0; row < nRows; row++)
                    {
                        for (var col = 0; col < nColumns; col++)
                        {
                            // Cells are numbered row by row: with nColumns 2, row 1 column 0 is
                            // index 2.
                            var index = nColumns * row + col;

                            var button = itemHolderSprite.AddChild("ss_button_tips_1x2") as CreditsPanel;

                            ButtonFrames(button);

                            var newItem = new ScrollPane.ItemObj();
                            newItem.item = button;
                            newItem.selected = button.selected;
                            newItem.index = index;
                            newItem.column = col;
                            newItem.row = row;
                            newItem.currRow = -1;
                            items.Add(newItem);

                            // Cells past the end of the list stay in the grid but are hidden and
                            // use the disabled tap handler, so the grid keeps its full size. For
                            // example, 5 credits in a 3 by 2 grid leave index 5 hidden.
                            if (index < list.Count)
                            {
                                button.AddEventListener(TouchEvent.TOUCH_TAP, TouchTapHandler);
                            }
                            else
                            {
                                button.AddEventListener(TouchEvent.TOUCH_TAP, TouchTapHandlerDisabled);
                                button.visible = false;
                            }
                            button.selected.visible = false;
                            button.x = col * gridWith;
                            button.y = row * gridHeight;
                        }
                    }
                    foreach (var item in list)
                    {
                        // The cell is chosen by the credit's position in the list, so list order
                        // decides placement; IndexOf returns the first matching position.
                        var itemObj = items[list.IndexOf(item)];
                        var panel = (CreditsPanel)itemObj.item;
                        
                        panel.title.Text = Language.GetString(item.OrganizationTitleId);
                        panel.subTitle.Text = Language.GetString(item.JobTitleId);

                        for (int i = 0; i < item.ListOfCreditIds.Count; i++)
                        {
                            // Credit lines go into fields named label_credit1, label_credit2 and
                            // so on, so the i-th id fills label_credit{i+1}.
                            panel.assets.Find(string.Format("label_credit{0}", (i + 1).ToString()), out HolderMC holderMC, panel);
                            Textfield field = (Textfield)holderMC;
                            field.Text = Language.GetString(item.ListOfCreditIds[i]);
                        }
                    }
                    RefreshGridItems(true);
                    DoLayout = true;

                    CheckScrollSize();
                }
            }
        }
    }
}
