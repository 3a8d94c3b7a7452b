/*
 * Nests Popup inside NullModel to describe pop-up launches: Popups names DAILY_GIFT_AWARD and
 * RATE_US, and CPopupInitParams carries the chosen type, whether to destroy the current pop-up,
 * and an action.
 */
using System;

namespace UserInterface.Menus.Main
{
    public class NullModel
    {
        /// <summary>The pop-ups MainMenu asks MainBridge.LaunchPopup for.</summary>
        public static class Popup
        {
            public enum Popups
            {
                DAILY_GIFT_AWARD,
                RATE_US,
            }

            public class CPopupInitParams
            {
                /// <summary>
                /// popupType reads DAILY_GIFT_AWARD, the zero value, until it is set.
                /// </summary>
                public Popups popupType { get; set; }

                public bool destroyCurrent { get; set; }

                public Action popupAction { get; set; }
            }
        }
    }
}
