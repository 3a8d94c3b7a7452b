/*
 * Lays out the character menu's body-part items as a vertical list and keeps each item's data,
 * selection and running flag in step with the list. The constructor reads the spacing of the item
 * clips placed in the asset, turns it into the list's margins and spacing, then clears those clips
 * so `SetItems` can rebuild the items from data. `SetItems` resizes the item pool and copies the
 * current `Running` value onto every item.
 */
using System;
using System.Collections.Generic;
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using UserInterface.Shared.Gear;
using MovieClip = Ixtarex.Engine.UI.Flash.Display.MovieClip;

namespace UserInterface.Menus.Character
{
    [Aspect]
    public class BodyPartsList : DisplayList<BodyPartItem>
    {
        [FastAccess] private bool _running;

        public BodyPartsList() : base(Direction.Vertical)
        {
            // Both sample items are captured before anything is removed, because removing the
            // first would shift the second to index 0.
            BodyPartItem first = this.NumChildren > 0 && this.GetChildAt(0) is BodyPartItem
                ? (BodyPartItem) this.GetChildAt(0)
                : null;
            BodyPartItem second = this.NumChildren > 1 && this.GetChildAt(1) is BodyPartItem
                ? (BodyPartItem) this.GetChildAt(1)
                : null;
            if (first != null)
            {
                first.Parent.RemoveChild(first);
                // For example, first at X 10 with width 100 and second at X 130 gives spacing 130
                // - 100 - 10 = 20; with no second item the spacing falls back to first.X.
                this.SetConfiguration(new Config()
                {
                    MarginLeft = first.X,
                    MarginRight = first.X,
                    MarginTop = first.Y,
                    MarginBottom = first.Y + first.GetBounds(first).Y * 2,
                    Spacing = second != null ? second.X - first.Width - first.X : first.X
                });
            }

            // Drops every remaining design-time child so only items added through `SetItems` stay
            // in the list.
            while (this.NumChildren > 0)
            {
                this.RemoveChildAt(0);
            }
        }

        public void SetItems(List<BodyPartCard> data, int selectedIndex)
        {
            // Removed items are stopped so they no longer run after they leave the list; empty
            // data pops every item.
            while (NumItems > data.Count)
            {
                PopItem(false).Running = false;
            }

            BodyPartItem body;
            while (NumItems < data.Count)
            {
                body = new BodyPartItem();
                AddItem(body, false);
            }

            for (int i = 0; i < data.Count; i++)
            {
                body = ItemAt(i);
                body.SetData(data[i]);
                // An index outside 0..Count-1, such as -1, leaves every item unselected.
                body.Selected = selectedIndex == i;
                // Items created above start with the list's current running state, matching what
                // the `Running` setter pushes to existing items.
                body.Running = _running;
            }

            Refresh();
        }

        [FastAccess] public bool Running
        {
            get { return _running; }
            set
            {
                _running = value;
                for (int i = 0; i < NumItems; i++)
                {
                    ItemAt(i).Running = Running;
                }
            }
        }
    }
}
