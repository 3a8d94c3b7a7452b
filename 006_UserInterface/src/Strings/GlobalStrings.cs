/*
 * Time constants in seconds: 60 per minute, 3600 = 60 × 60 per hour, and 86400 = 24 × 3600 per
 * day.
 */
using Ixtarex.Engine;
using System.Runtime.CompilerServices;

namespace Strings {
    public static class GlobalStrings {
		public const int SecondsInMinute = 60;
		public const int SecondsInHour = 3600;
		public const int SecondsInDay = 86400;
    }
}
