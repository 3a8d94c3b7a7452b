/*
 * Wraps a vertically scrolling results list and keeps the selected rank's row inside the visible
 * mask while the list scrolls.
 */
using BridgeTypes;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using System;
using System.Collections.Generic;

namespace UserInterface.Menus.Results
{
    [Aspect]
    public class ResultsPane : ScrollPane
    {
        public ResultsList content;

        public ResultsPane() : base()
        {
            HorizontalScroll = false;
            HorizontalAlign = HorizontalPosition.Left;
        }

        public void SetItems(List<MatchResult> results, int playerRank)
        {
            content.SetItems(results, playerRank);
            // Refreshes after replacing the items so the pane measures the new content.
            Refresh(false);
        }

        public void SetLanguage()
        {
            content.SetLanguage();
        }

        protected override void OnAddedToStage(object? sender, EventArgs e)
        {
            base.OnAddedToStage(sender, e);

            // Attached only while on stage, so the row is pinned only while the pane is displayed.
            Updated += OnUpdate;
        }

        protected override void OnRemovedFromStage(object? sender, EventArgs e)
        {
            base.OnRemovedFromStage(sender, e);

            Updated -= OnUpdate;
        }

        private void OnUpdate(ScrollPane scrollpane)
        {
            if (content.Mask != null && content.SelectedRank != null)
            {
                // Example: content.Y -300 with the row at 200 puts it above the top, so Y 300
                // holds it at the mask's top edge.
                if (content.Y < -content.SelectedRankPosition.Y)
                {
                    content.SelectedRank.Y = -content.Y;
                }
                else if (content.Y + content.SelectedRankPosition.Y + content.SelectedRank.Height > content.Mask.Height)
                {
                    // Example: mask 400, row 50, content.Y 0, row at 380 reaches 430, so Y becomes
                    // 350, flush with the bottom.
                    content.SelectedRank.Y = content.Mask.Height - content.SelectedRank.Height - content.Y;
                }
                else
                {
                    content.SelectedRank.Y = content.SelectedRankPosition.Y;
                }
            }
        }
    }
}
