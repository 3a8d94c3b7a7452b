/*
 * Decides whether a recurring timed event is active at a given time. The time is shifted by
 * TimeZone, then checked against a list of allowed weekdays and the time-of-day windows in the
 * launches list. SetRoyalEventStatus moves status between INACTIVE and ACTIVE and raises
 * RoyalEventStatusChanged after each change, so callers must call it repeatedly to see
 * transitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Ixtarex.Engine;
using Jeeves;

namespace Game
{
    public class RoyalEventData
    {
        public EventStatus status = EventStatus.INACTIVE;
        public DateTime resetTime;

        /// <summary>
        /// Added to the given time before the weekday and window checks; a zero span leaves the
        /// time unchanged.
        /// </summary>
        TimeSpan TimeZone = new TimeSpan(0);
        private List<DayOfWeek> royal_days;
        private List<Launches> m_launches;

        public RoyalEventData() 
        {
        }
        
        public void SetRoyalEventStatus(DateTime date_now)
        {
            DateTime startDate = new DateTime();
            DateTime endDate = new DateTime();
            DateTime local_now = date_now.Add(TimeZone);
            DayOfWeek today = local_now.DayOfWeek;
            if (royal_days.Contains(today))
            {
                // Windows include both ends, so a launch from 10:00 to 12:00 matches at exactly
                // 12:00.
                var launch_today = m_launches.FindAll(x => x.start_time <= local_now.TimeOfDay && x.end_time >= local_now.TimeOfDay);
                for(int i = 0; i < launch_today.Count; ++i)
                {
                    var start_time = local_now.Date.Add(launch_today[i].start_time);
                    var end_time = local_now.Date.Add(launch_today[i].end_time);
                    // startDate and endDate start at the DateTime default, so the first matching
                    // launch differs from them and is taken. With windows of 10:00-12:00 and
                    // 11:00-13:00 both matching at 11:30, the first in list order wins.
                    if (startDate.CompareTo(start_time) != 0 && endDate.CompareTo(end_time) != 0)
                    {
                        startDate = start_time;
                        endDate = end_time;
                        break;
                    }
                }
            }

            if (status == EventStatus.INACTIVE)
            {
                // Activation uses strict bounds, so at exactly the start time status stays
                // INACTIVE. With no matching launch, startDate keeps the default date and the date
                // check fails.
                if (startDate.Date == local_now.Date && (local_now.TimeOfDay > startDate.TimeOfDay && local_now.TimeOfDay < endDate.TimeOfDay))
                {
                    // Handlers run after status becomes ACTIVE, as they run after it becomes INACTIVE.
                    status = EventStatus.ACTIVE;
                    if (RoyalEventStatusChanged != null)
                        RoyalEventStatusChanged();
                }
            }
            else if (status == EventStatus.ACTIVE)
            {
                // With no matching launch, endDate is the default minimum, so an ACTIVE status
                // turns INACTIVE as soon as no window contains the time.
                if (endDate <= local_now)
                {
                    status = EventStatus.INACTIVE;
                    if (RoyalEventStatusChanged != null)
                        RoyalEventStatusChanged();
                }
            }
        }

        /// <summary>
        /// A daily window given as time-of-day offsets from midnight.
        /// </summary>
        public class Launches
        {
            public TimeSpan start_time;
            public TimeSpan end_time;
            public TimeSpan offset_time;
        }

        public delegate void RoyalEventStatusChangedDelegate();
        public event RoyalEventStatusChangedDelegate RoyalEventStatusChanged;
    }

}
