using System;

namespace UserInterface.Menus.Quest
{
    public class GoalsUtils
    {
        /// <summary>A countdown as hours, minutes and seconds (two digits each, hours counting whole days too) or, without
        /// hours, minutes and seconds, joined by separator; e.g. 1 day 2:03:04 with hours and ":" gives "26:03:04".</summary>
        public static string GetTimeLeftFormated(TimeSpan timeSpan, bool withHours, string separator)
        {
            if (timeSpan < TimeSpan.Zero)
                timeSpan = TimeSpan.Zero;
            string seconds = separator + timeSpan.Seconds.ToString("00");
            if (!withHours)
                return ((int)timeSpan.TotalMinutes).ToString("00") + seconds;
            return ((int)timeSpan.TotalHours).ToString("00") + separator + timeSpan.Minutes.ToString("00") + seconds;
        }
    }
}
