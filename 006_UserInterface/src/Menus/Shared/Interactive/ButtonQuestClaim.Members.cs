using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Interactive
{
    partial class ButtonQuestClaim
    {
        /// <summary>The goal can be claimed: the button takes taps.</summary>
        public void ItemClaim()
        {
            Enabled = true;
        }

        /// <summary>Nothing to claim: the button takes no taps.</summary>
        public void ItemNoClaim()
        {
            Enabled = false;
        }

        /// <summary>Shows the claimed slash over the button, or hides it.</summary>
        public void ShowSlash(bool isClaimed)
        {
            buttonClaimed.visible = isClaimed;
        }

        /// <summary>The goal the button claims.</summary>
        public int GoalID { get; set; }

        public ButtonQuestClaim.ButtonClaimedData buttonClaimed { get; set; } = new ButtonQuestClaim.ButtonClaimedData();

        public ButtonQuestClaim.LayoutData layout { get; set; } = new ButtonQuestClaim.LayoutData();

        /// <summary>A tap on the button, handed the button (its GoalID is the goal it claims).</summary>
        public new event Action<object> TouchTap
        {
            add { AddTapListener(value, (sender, e) => value(this)); }
            remove { RemoveTapListener(value); }
        }

        public class ButtonClaimedData
        {
            public bool visible { get; set; }
        }

        public class LayoutData
        {
            /// <summary>Lays the button out again (the stand-in draws nothing, so nothing moves).</summary>
            public void forceRefreshLayout()
            {
            }
        }
    }
}
