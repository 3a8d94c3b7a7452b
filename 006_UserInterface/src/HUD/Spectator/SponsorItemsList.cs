/*
 * Shows sponsor items as a vertical list of buttons, one per item, ordered by energy cost.
 * SetItems grows or shrinks the button count to match the data, then gives every button its item
 * and the current energy before redrawing. SetEnergy and RotateToTop then update all existing
 * buttons in place.
 */
using System.Linq;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Display;
using BridgeTypes;

namespace UserInterface.Hud.Spectator {
    public class SponsorItemsList : DisplayList<SponsorItemButton>, IFastAccess {
        public SponsorItemsList() : base(Direction.Vertical) {
            SponsorItemButton button = NumChildren > 0 && GetChildAt(0) is SponsorItemButton ? (SponsorItemButton)GetChildAt(0) : null;
            // Clears whatever children the list starts with, so every button is one added later
            // through AddItem.
            while (NumChildren > 0) {
                RemoveChildAt(0);
            }
        }
        public void SetItems(List<SponsorItemData> data, int energy) {
            // Sorts ascending by m_energyCost into a new list, so button i shows the i-th cheapest
            // item and the caller's list keeps its order.
            data = data.OrderBy(x => x.sponsorItem.m_energyCost).ToList();
            while (NumItems > data.Count) {
                PopItem();
            }
            while (NumItems < data.Count) {
                var item = new SponsorItemButton();
                AddItem(item);
            }
            for (int i = 0; i < NumItems; i++) {
                ItemAt(i).SetData(data[i]);
                ItemAt(i).SetEnergy(energy);
            }
            Refresh();
        }
        public void SetData(SponsorItemData data, int energy, int index) {
            ItemAt(index).SetData(data);
            ItemAt(index).SetEnergy(energy);
        }
        public void SetEnergy(int energy) {
            for (int i = 0; i < NumItems; i++) {
                ItemAt(i).SetEnergy(energy);
            }
        }
        public void RotateToTop(float rotation) {
            for (int i = 0; i < NumItems; i++) {
                // Negating the angle cancels the list's own rotation, so each button stays upright
                // while the list turns.
                ItemAt(i).RotationZ = -rotation;
            }
        }
    }
}
