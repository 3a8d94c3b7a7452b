/*
 * Holds the state of a timed athlete event. Status starts INACTIVE and duration None, while the
 * promo, start and end dates sit in private fields exposed through read-only properties. Listeners
 * subscribe to EventStatusChanged, and SetEventStatus takes the current time as its input.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json;
using UserInterface;
using Jeeves;
using DB;

namespace Game
{
    public class SuperAthleteEventData
    {
        string m_athleteID;
        DateTime m_promoDate;
        DateTime m_startDate;
        DateTime m_endDate;
        public EventStatus status = EventStatus.INACTIVE;
		public EventDurationType duration = EventDurationType.None;
        

        /// <summary>
        /// Milestone type and value pairs; a list of pairs allows the same milestone type more than
        /// once, unlike a dictionary.
        /// </summary>
        List<KeyValuePair<EventMilestoneType, int>> m_milestones;
        

        public SuperAthleteEventData()
        {
            
        }

        public DateTime PromoDate { get { return m_promoDate; } }
        public DateTime StartDate { get { return m_startDate; } }
        public DateTime EndDate { get { return m_endDate; } }


        public delegate void EventStatusChangedDelegate();
        public event EventStatusChangedDelegate EventStatusChanged;

        public void SetEventStatus(DateTime now)
        {
        }
    }
}
