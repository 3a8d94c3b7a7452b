/*
 * Wraps a DisclaimerList in a scroll pane whose built-in scrolling is turned off on both axes. It
 * forwards items and width changes to that list.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using SharedComponents.Localization;

namespace UserInterface.Menus.Disclaimer
{
    public class DisclaimerPane : ScrollPane
    {
        public MovieClip contentMask;
        public DisclaimerList content;
        public MovieClip divider;

        public DisclaimerPane()
        {
            HorizontalScroll = false;
            VerticalScroll = false;
        }

        public void SetItems(List<LocId> list)
        {
            content.SetItems(list);
        }

        public override float Width
        {
            set
            {
                base.Width = value;

                // The null check skips content while it is not yet assigned.
                content?.SetTextWidth(value);
            }
        }
    }
}
