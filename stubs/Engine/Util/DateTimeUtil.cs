// Stand-in: the engine's ISO 8601 dates (UTC, "yyyy-MM-ddTHH:mm:ssZ").
using System;
using System.Globalization;

namespace Ixtarex.Util
{
    public static class DateTimeUtil
    {
        public static string ToISO8601(this DateTime date)
        {
            return date.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
        }

        public static DateTime FromISO8601(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
        }
    }
}
