/*
 * Static events for animated alerts being allowed or suppressed, authentication updates and daily
 * login changes, with a settable static Instance whose quest goal container has a Visible flag.
 */
using System;

namespace UserInterface.Menus
{
    public class AlertBridge
    {
        public static event Action AnimatedAlertAllowed;

        public static event Action AnimatedAlertSuppressed;

        public static event Action OnAuthenticationUpdated;

        public static event Action OnDailyLoginStatusChanged;

        public AlertBridge.CommonQuestGoalContainerData CommonQuestGoalContainer { get; set; }

        public static AlertBridge Instance { get; set; }

        public class CommonQuestGoalContainerData
        {
            public bool Visible { get; set; }
        }
    }
}
