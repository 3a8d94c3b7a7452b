/*
 * Wraps the body-part list in a scroll pane that snaps so each item's top lines up with the list's
 * top margin. `SetItems` rebuilds the list, recomputes the snap points, then shows or hides the
 * scroll indicator. While `Running` is true the indicator is also updated each time the pane
 * raises `Started`.
 */
using System;
using System.Collections.Generic;
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Display;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using MovieClip = Ixtarex.Engine.UI.Flash.Display.MovieClip;

namespace UserInterface.Menus.Character
{
    [Aspect]
    public class BodyPartsPane : ScrollPane
    {
        public BodyPartsList content;
        public MovieClip scrollIndicator;

        public BodyPartsPane()
        {
            VerticalScroll = false;
            HorizontalScroll = false;
            // The list is given a fixed 600 width before any items are set.
            content.Width = 600f;
        }

        public void SetItems(List<BodyPartCard> data, int selectedIndex)
        {
            content.SetItems(data, selectedIndex);

            Refresh();

            SetScrollIndicator(this);
        }

        public override void Refresh(bool animated = false)
        {
            Vector2[] points = new Vector2[content.NumItems];

            for (int i = 0; i < content.NumItems; i++)
            {
                // The offset brings the item's top to the top margin, clamped so the pane never
                // scrolls past the content's end: Height 300, content height 800, item Y 700,
                // MarginTop 10 gives max(-500, -690) = -500.
                points[i] = new Vector2(0, Math.Max(Height - content.Height, -content.ItemAt(i).Y + content.MarginTop));
            }

            this.SnapPoints = points;

            base.Refresh(animated);
        }
        
        [FastAccess] public bool Running
        {
            get { return content.Running; }
            set
            {
                // Returning on no change keeps `SetScrollIndicator` from being subscribed to
                // `Started` twice or unsubscribed when it was never added.
                if (content.Running == value) return;
                
                content.Running = value;
                if (value)
                {
                    Started += SetScrollIndicator;
                }
                else
                {
                    Started -= SetScrollIndicator;
                }
            }
        }

        [PropertyOverride]
        [FastAccess] public override float Height
        {
            set
            {
                base.Height = value;
                // The indicator sits at the pane's bottom edge in local units; Height 300 at
                // ScaleY 2 puts it at Y 150.
                scrollIndicator.Y = value / ScaleY;
            }
        }

        /// <summary>
        /// The indicator shows only while more content lies below.
        /// </summary>
        private void SetScrollIndicator(ScrollPane scrollpane) { scrollIndicator.Visible = !ReachedBottom; }
    }
}
