/*
 * Tips help section that pairs a TipsPane list with a Scroller whose arrows jump the list to its
 * top or bottom and dim at the ends. SetItems fills the pane and selects the first tip. Tapping a
 * tip caches its id and the full tip-id list in TempDataCache and opens the tutorial screen over
 * HelpMenu, which reads the id back on return. AddListeners and RemoveListeners attach and detach
 * the scroll syncing as a pair.
 */
using Ixtarex.Aspects;
using Ixtarex.Casper;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.UI;
using Ixtarex.Casper.Utils;
using Ixtarex.Engine.Audio;
using Ixtarex.Engine.LocSys;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.UI.Flash.Utils;
using System.Collections.Generic;
using UserInterface.Core.Navigation;
using UserInterface.DataCache;
using UserInterface.Menus.Shared;
using static UserInterface.Utils;
using static UserInterface.Utils.Constants;

namespace UserInterface
{
    namespace Menus
    {
        namespace Options
        {
            /// <summary>
            /// 小贴士帮助
            /// </summary>
            public class TipsHelp : BaseSection
            {
                public TipsPane tipsPane;

                public Scroller scroller;

                public new void SetItems(List<DB.Tip> list)
                {
                    tipsPane.SetItems(list);
                    // Selects the first tip's id, or -1 when the list is empty.
                    tipsPane.SelectTip(list.Count > 0 ? (int)list[0].m_id : -1);
                    tipsPane.AddEventListener(TouchScrollPane.CHANGE_TOUCH, TipSelected);

                    // Downward controller selection is enabled only when there is at least one
                    // tip.
                    if (list.Count > 0)
                    {
                        SelectState = TabSelectState.DOWN_SELECTABLE;
                    }
                }

                /// <summary>
                /// Undoes SetItems: empties and stops the pane and removes the tip-selected
                /// listener.
                /// </summary>
                public new void RemoveItems()
                {
                    tipsPane.RemoveItems();
                    tipsPane.Stop();
                    tipsPane.RemoveEventListener(TouchScrollPane.CHANGE_TOUCH, TipSelected);
                }

                public override float Height
                {
                    set
                    {
                        // The base receives the raw value, while the pane and scroller use it
                        // clamped to at least 222. A value of 300 gives a pane height of 266 and a
                        // scroller height of 216; a value of 100 is raised to 222, giving 188 and
                        // 138.
                        base.Height = value;
                        if (value < 222f) value = 222f;
                        tipsPane.SetSizeInfo(value - 34f);
                        scroller.x = tipsPane.width - 4f;
                        scroller.height = value - 34f - 50f;
                        // Refreshes the arrow alpha for the new size.
                        SyncSlider(null);
                    }
                }

                public void AddListeners()
                {
                    scroller.AddEventListener(ScrollPane.EventType.POS_CHANGE, SyncSlider);
                    tipsPane.AddEventListener(Ixtarex.Casper.Core.Input.TouchEvent.DISPATCH_CHANGE, SyncPane);
                    Button.AddTouchBeginEvent(scroller, Scroll);
                }

                public void RemoveListeners()
                {
                    scroller.RemoveEventListener(ScrollPane.EventType.POS_CHANGE, SyncSlider);
                    tipsPane.RemoveEventListener(Ixtarex.Casper.Core.Input.TouchEvent.DISPATCH_CHANGE, SyncPane);
                    Button.RemoveTouchBeginEvent(scroller, Scroll);
                }

                public override void Show()
                {
                    base.Show();
                }

                void TipSelected(object obj)
                {
                    // The pane's selected index is used to index ContentStore.TipIDs(true), so the
                    // pane order and that list's order must agree.
                    var index = tipsPane.SelectedTipIndex;

                    var ids = new List<int>();

                    for (int i = 0; i < ContentStore.TipIDs(true).Count; i++)
                    {
                        ids.Add((int)ContentStore.TipIDs(true)[i]);
                    }

                    // tip_id and tip_list are read back after the tutorial screen; HelpMenu.Show
                    // uses tip_id to pick the tab to reopen.
                    DataCache.TempDataCache.Instance["tip_id"] = (int)ContentStore.TipIDs(true)[index];
                    DataCache.TempDataCache.Instance["tip_list"] = ids;

                    MenuManager.Instance.LoadMenuWithParameter(new TutorialMenu(), typeof(HelpMenu), typeof(HelpMenu), 0);
                }
                private void SyncSlider(ScrollPane scrollpane = null)
                {
                    // An arrow at half alpha marks an end of the list; nothing changes while the
                    // scroller is hidden.
                    if (scroller.visible)
                    {
                        scroller.arrowUp.alpha = (!tipsPane.AtTop()) ? 1 : 0.5f;
                        scroller.arrowDown.alpha = (!tipsPane.AtBottom()) ? 1 : 0.5f;
                    }
                }

                private void SyncPane(ScrollBar scrollBar = null)
                {
                    if (scroller.visible)
                    {
                        scroller.arrowUp.alpha = (!tipsPane.AtTop()) ? 1 : 0.5f;
                        scroller.arrowDown.alpha = (!tipsPane.AtBottom()) ? 1 : 0.5f;
                    }
                }

                private void Scroll(object obj)
                {
                    TouchEventArgs touchEventArgs = (TouchEventArgs)obj;

                    // Arrow touches are ignored while an enabled controller is driving the menu.
                    if (Controller != null && Controller.IsEnabled)
                    {
                        return;
                    }

                    if (touchEventArgs.target == scroller.arrowDown)
                    {
                        // The sound plays and the pane scrolls only when it can still move in that
                        // direction.
                        if (tipsPane.AtBottom()) return;

                        Audio.PlayOneOnTag("main_ui", "main_default_out");
                        tipsPane.ScrollToBottom(0.5f);
                        return;
                    }

                    if (touchEventArgs.target == scroller.arrowUp)
                    {
                        if (tipsPane.AtTop()) return;

                        Audio.PlayOneOnTag("main_ui", "main_default_out");
                        tipsPane.ScrollToTop(0.5f);
                        return;
                    }
                }
            }
        }
    }
}
