/*
 * Gives DailyLogin claim-tap handling, Init from a Type, scrollbar control, an indicator that
 * shows clips by state, a reset list that can be added to and cleared, and two flags.
 */
using System;

namespace UserInterface.Menus.Quest
{
    partial class DailyLogin
    {
        /// <summary>A tap on the claim button: handled for the goal the button claims.</summary>
        private void BtnClaim_TouchTap(object button)
        {
            // Casts the sender to ButtonQuestClaim and hands its GoalID to BtnClaim_TouchTap. A
            // sender of another type throws InvalidCastException, and a null sender throws
            // NullReferenceException when GoalID is read.
            BtnClaim_TouchTap(((UserInterface.Menus.Shared.Interactive.ButtonQuestClaim)button).GoalID);
        }

        public void Init(Type value0)
        {
        }

        public void SetScrollbar(bool value0)
        {
        }

        /// <summary>
        /// Has no initializer, like ResetDailyLoginUI, so both stay null until assigned and must be
        /// set before their members are used.
        /// </summary>
        public DailyLogin.DailyLoginIndicatorData DailyLoginIndicator { get; set; }

        public DailyLogin.ResetDailyLoginUIData ResetDailyLoginUI { get; set; }

        /// <summary>
        /// Starts false, as does m_isInit; nothing in DailyLogin's members sets either one.
        /// </summary>
        public bool m_eventOnGoing { get; set; }

        public bool m_isInit { get; set; }

        public class DailyLoginIndicatorData
        {
            public void showClipByState(string value0)
            {
            }

            public bool Visible { get; set; }
        }

        public class ResetDailyLoginUIData
        {
            public void Add(object value0)
            {
            }

            public void Clear()
            {
            }
        }
    }
}
