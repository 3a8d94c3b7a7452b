using System;
using System.Collections.Generic;
using Ixtarex.Casper.Interaction;
using UserInterface.DataCache;

namespace UserInterface.Menus.Options
{
    /// <summary>
    /// The tip selected in the tips grid (TipsHelp): its index among the tips in grid order (the cell's index,
    /// the tips' order being 1, 2, ...); a tap on a tip's cell selects it and raises TouchScrollPane.CHANGE_TOUCH.
    /// </summary>
    public partial class TipsPane
    {
        public TipsPane()
        {
            ItemSelected += index =>
            {
                SelectedTipIndex = index;
                DispatchEvent(TouchScrollPane.CHANGE_TOUCH, EventArgs.Empty);
            };
        }

        /// <summary>-1: none.</summary>
        public int SelectedTipIndex { get; private set; } = -1;

        /// <summary>Selects the cell of the tip of that id (-1 or an unknown id: none).</summary>
        public void SelectTip(int tipId)
        {
            DB.Tip tip = tipId < 0 ? null : ContentStore.GetTipById(tipId);
            SelectedTipIndex = tip == null ? -1 : tip.order - 1;
            foreach (ItemObj cell in items)
            {
                if (cell.selected != null)
                    cell.selected.Visible = cell.index == SelectedTipIndex;
            }
        }

        /// <summary>Takes the cells out of the pane.</summary>
        public void RemoveItems()
        {
            if (itemHolderSprite != null && itemHolderSprite.Parent != null)
                itemHolderSprite.Parent.RemoveChild(itemHolderSprite);
            items = new List<ItemObj>();
            SelectedTipIndex = -1;
        }

        /// <summary>The pane shows that height of the grid.</summary>
        public void SetSizeInfo(float height)
        {
            Height = height;
        }
    }
}
