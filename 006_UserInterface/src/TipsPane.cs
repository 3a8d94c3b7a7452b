/*
 * Builds the tips grid with one TipsPanel per cell of an nRows by nColumns layout, placed by grid
 * spacing. Each cell gets a tap handler, and cells beyond the tip count are dimmed and left
 * without a title. Each tip's title then goes into the cell given by its order. Layout is switched
 * back on, and the scroll size checked, only after every cell has been filled.
 */
using Ixtarex.Casper.Interaction;
using System;
using System.Collections.Generic;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine;
using UserInterface.Menus.Shared;
using ContentStore = UserInterface.DataCache.ContentStore;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Aspects;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            /// <summary>
            /// 小贴士滚动面板
            /// </summary>
            public partial class TipsPane : ScrollPane
            {
                /// <summary>
                /// 设置多个小贴士项
                /// </summary>
                /// <param name="list"></param>
                public new void SetItems(List<DB.Tip> list)
                {
                    // Layout stays off while cells are added, so the grid is laid out once, after
                    // RefreshGridItems.
                    this.DoLayout = false;

                    itemHolderSprite = new Sprite("Tips Pane (Container)");
                    itemHolderSprite.parent = this;
                    items = new List<ScrollPane.ItemObj>();

                    for (var row = 0; row < nRows; row++)
                    {
                        for (var column = 0; column < nColumns; column++)
                        {
                            var cellIndex = nColumns * row + column;
                            var tipsPanel = itemHolderSprite.AddChild("ss_button_tip_n") as TipsPanel;
                            ButtonFrames(tipsPanel);
                            var gridScrollPaneItemObj = new ScrollPane.ItemObj();
                            gridScrollPaneItemObj.item = tipsPanel;
                            gridScrollPaneItemObj.selected = tipsPanel.selected;
                            gridScrollPaneItemObj.index = cellIndex;
                            gridScrollPaneItemObj.column = column;
                            gridScrollPaneItemObj.row = row;
                            gridScrollPaneItemObj.currRow = -1;
                            items.Add(gridScrollPaneItemObj);
                            // Cells beyond the list keep their place but use the disabled tap
                            // handler, a third of full alpha and no title; with 7 tips in a 4 by 2
                            // grid, cell 7 is dimmed.
                            if (cellIndex < list.Count)
                            {
                                tipsPanel.AddEventListener(Ixtarex.Engine.UI.Flash.Display.TouchEvent.TOUCH_TAP, TouchTapHandler);
                            }
                            else
                            {
                                tipsPanel.AddEventListener(Ixtarex.Engine.UI.Flash.Display.TouchEvent.TOUCH_TAP, TouchTapHandlerDisabled);

                                tipsPanel.alpha = 0.33f;
                                tipsPanel.buttonTitle.visible = false;
                            }
                            // Every cell starts with its selection highlight hidden.
                            tipsPanel.selected.visible = false;
                            tipsPanel.x = column * gridWith;
                            tipsPanel.y = row * gridHeight;
                        }
                    }

                    foreach (var tip in list)
                    {
                        // order is one-based, so a tip with order 1 fills cell 0.
                        var item = items[tip.order - 1];
                        var panel = (TipsPanel)item.item;

                        // A TipButton built from the stored tip supplies the sized, formatted
                        // title text.
                        var tipButton = new TipButton(ContentStore.GetTipById(System.Convert.ToInt32(tip.m_id)));
                        tipButton.SetSize();
                        panel.buttonTitle.HtmlText = tipButton.TitleText;
                    }

                    RefreshGridItems(true);
                    DoLayout = true;

                    CheckScrollSize();
                }
            }
        }
    }
}
