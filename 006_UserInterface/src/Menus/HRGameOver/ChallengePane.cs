/*
 * Fills the scroll pane's fixed slots with ranking rows built from leaderboard entries, and ties
 * each row's resize to the pane's relayout.
 */
using System.Collections.Generic;

using Ixtarex.Casper.Interaction;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Aspects;

using DB;

using Game;

using UserInterface.Menus.Shared.Interactive;
using Ixtarex.Engine;

namespace UserInterface.Menus.HRGameOver
{
    public partial class ChallengePane : ScrollPane
    {
        public ChallengePane() : base()
                { }

        /// <summary>
        /// Walks every slot the pane has (numItems), not the list. With 5 slots and 3 entries,
        /// slots 0 to 2 get rows and slots 3 and 4 are set to null, which clears any earlier row.
        /// Invalidate runs once, after all slots are set.
        /// </summary>
        public void SetItems(List<LeaderBoardEntry> list)
        {
			for(int i = 0; i < numItems; i++)
            {
                // The counter goes up once per slot, empty slots included.
                Globals.createdCount++;
                HGameOverRanking element = i >= list.Count ? null : new HGameOverRanking(list[i], setLangCallFunc:SetLanguage);
                if (element != null)
                    element.resized += (sender, args) => OnItemResized();

                SetItem(i, element);
            }

            Invalidate();
        }
    }
}
