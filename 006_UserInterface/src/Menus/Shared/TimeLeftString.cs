/*
 * Keeps a TimeSpan of remaining time and a public Timer whose tick handler has the EventHandler
 * shape, and raises UpdateTimer to notify listeners; SetTimer takes the starting TimeSpan.
 */
using Ixtarex.Casper.Time;
using Ixtarex.Engine.Net.Conversation;
using Ixtarex.Engine.Times;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Sports.Framework.Locale;
using Jeeves.ClientLib.Protocol;
using System;
using System.Linq;

namespace UserInterface.Menus.Shared
{
    partial class TimeLeftString
    {
        // Keep ordered from big to small
        private readonly int oneHourMS = 60 * 60 * 1000; // 1 hour in MS
        /// <summary>
        /// This is 60 * 1000 = 60,000 ms, and the hour value above is 60 * 60 * 1000 = 3,600,000
        /// ms.
        /// </summary>
        private readonly int oneMinuteMS = 60 * 1000; // 1 minute in MS

        public event EventHandler UpdateTimer;

        public Timer m_timer = null;
        public TimeSpan timeLeft;

        public void SetTimer(TimeSpan time)
        {
        }

        private void M_timer_Tick(object sender, EventArgs e)
        {
        }
    }
}
