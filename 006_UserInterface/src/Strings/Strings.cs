/*
 * Builds localized display text for gear labels, fractions, percentages, plain numbers and
 * durations. Fraction and percentage values go through the localization component's number
 * formatter, and most integer overloads widen to long and share a single implementation per
 * format. The duration methods all fill the same four-slot short time entry, ordered days, hours,
 * minutes, seconds, and pass empty strings for unused slots. Rounding options throughout are casts
 * that truncate toward zero.
 */
namespace Strings
{
    using System;
    using Ixtarex.Engine;
    using SharedComponents.Localization;

    public static class CommonStrings
    {
        /// <summary>
        /// Any gear type without a case falls back to the weapon label instead of failing.
        /// </summary>
        public static LocalizedString GetGearType(DBMeta.GearType gearType)
        {
            switch (gearType)
            {
                case DBMeta.GearType.Weapon:
                    return Gear.GearTypeWeapon.GetLocalizedString();
                case DBMeta.GearType.Tool:
                    return Gear.GearTypeTool.GetLocalizedString();
                case DBMeta.GearType.Consumable:
                    return Gear.GearTypeConsumable.GetLocalizedString();
            }

            return Gear.GearTypeWeapon.GetLocalizedString();
        }

        /// <summary>
        /// NORMAL maps to the common label, and any rarity without a case also falls back to
        /// common.
        /// </summary>
        public static LocalizedString GetGearRarity(DBMeta.Rarity gearRarity)
        {
            switch (gearRarity)
            {
                case DBMeta.Rarity.NORMAL:
                    return Gear.GearRarityCommon.GetLocalizedString();
                case DBMeta.Rarity.RARE:
                    return Gear.GearRarityRare.GetLocalizedString();
                case DBMeta.Rarity.EPIC:
                    return Gear.GearRarityEpic.GetLocalizedString();
            }

            return Gear.GearRarityCommon.GetLocalizedString();
        }
    }

    public static class GlobalStrings
    {

        #region Time

        /// <summary>
        /// Duration thresholds used by FormatShortTime: 60, 3,600 and 86,400 seconds.
        /// </summary>
        public const int SecondsInMinute = 60;
        public const int SecondsInHour = 60 * SecondsInMinute;
        public const int SecondsInDay = 24 * SecondsInHour;

        #endregion

        /// <summary>
        /// The int and uint overloads widen to long, which holds every value of both, and share the
        /// long formatter.
        /// </summary>
        public static LocalizedString FormatFraction(int numerator, int denominator, bool spaced = false)
        {
            return FormatFraction((long)numerator, (long)denominator, spaced);
        }

        public static LocalizedString FormatFraction(uint numerator, uint denominator, bool spaced = false)
        {
            return FormatFraction((long)numerator, (long)denominator, spaced);
        }

        public static LocalizedString FormatFraction(long numerator, long denominator, bool spaced = false)
        {
            // spaced picks FractionSpaced instead of Fraction. Both entries get the formatted
            // numerator first and then the denominator, for example 3 and 10.
            var locId = spaced ? Global.FractionSpaced : Global.Fraction;
            return locId.GetLocalizedString(
                LocalizationManager.LocalizationComponent.FormatNumber(numerator),
                LocalizationManager.LocalizationComponent.FormatNumber(denominator));
        }

        /// <summary>
        /// The strings are inserted as given, with no number formatting, for callers that already
        /// hold display text.
        /// </summary>
        public static LocalizedString FormatFraction(string numerator, string denominator, bool spaced = false)
        {
            var locId = spaced ? Global.FractionSpaced : Global.Fraction;
            return locId.GetLocalizedString(numerator, denominator);
        }

        public static LocalizedString FormatPercentage(float value, bool round = false)
        {
            return FormatPercentage((double)value, round);
        }

        public static LocalizedString FormatPercentage(double value, bool round = false)
        {
            // Rounding is a cast to long, which truncates toward zero: 99.9 becomes 99 and -2.7
            // becomes -2.
            if (round)
            {
                return FormatPercentage((long)value);
            }

            return Global.Percentage.GetLocalizedString(LocalizationManager.LocalizationComponent.FormatNumber(value));
        }

        public static LocalizedString FormatPercentage(int value)
        {
            return FormatPercentage((long)value);
        }

        public static LocalizedString FormatPercentage(uint value)
        {
            return FormatPercentage((long)value);
        }

        public static LocalizedString FormatPercentage(ulong value)
        {
            return FormatPercentage((long)value);
        }

        public static LocalizedString FormatPercentage(long value)
        {
            return Global.Percentage.GetLocalizedString(LocalizationManager.LocalizationComponent.FormatNumber(value));
        }

        /// <summary>
        /// With formatAsNumber the string goes through the number formatter; false inserts it
        /// unchanged into the percentage entry.
        /// </summary>
        public static LocalizedString FormatPercentage(string value, bool formatAsNumber = true)
        {
            return Global.Percentage.GetLocalizedString(
                formatAsNumber ? LocalizationManager.LocalizationComponent.FormatNumber(value) : value);
        }

        public static string FormatNumber(int value)
        {
            return FormatNumber((long)value);
        }

        public static string FormatNumber(long value)
        {
            return LocalizationManager.LocalizationComponent.FormatNumber(value);
        }

        public static string FormatNumber(uint value)
        {
            return FormatNumber((long)value);
        }

        public static string FormatNumber(ulong value)
        {
            return FormatNumber((double)value);
        }

        public static string FormatNumber(float value, bool round = false)
        {
            // This rounding casts to int, so 3.9 formats as 3 and -3.9 as -3.
            if (round)
            {
                return FormatNumber((int)value);
            }

            return LocalizationManager.LocalizationComponent.FormatNumber((double)value);
        }

        public static string FormatNumber(double value, bool round = false)
        {
            // The double overload rounds through long instead of int, again truncating, so 3.9
            // becomes 3.
            if (round)
            {
                return FormatNumber((long)value);
            }

            return LocalizationManager.LocalizationComponent.FormatNumber(value);
        }

        /// <summary>
        /// Shows at most the two largest non-empty units and truncates lower ones. For example, 45
        /// gives seconds only, and 125 gives 2 minutes and 5 seconds. Negative input lands in the
        /// seconds branch.
        /// </summary>
        public static string FormatShortTime(int secs)
        {
            string timeStr;
            if (secs < SecondsInMinute)
            {
                timeStr = (string)Global.ShortTime.GetLocalizedString(string.Empty,
                                                   string.Empty,
                                                   string.Empty,
                                                   Global.ShortSeconds.GetLocalizedString(secs));
            }
            else if (secs < SecondsInHour)
            {
                var minutes = secs / SecondsInMinute;
                var remainder = secs % SecondsInMinute;
                // An exact minute count leaves the seconds slot empty, so 120 shows only 2
                // minutes.
                if (remainder != 0)
                {
                    timeStr = (string)Global.ShortTime.GetLocalizedString(string.Empty,
                                                       string.Empty,
                                                       Global.ShortMinutes.GetLocalizedString(minutes),
                                                       Global.ShortSeconds.GetLocalizedString(remainder));
                }
                else
                {
                    timeStr = (string)Global.ShortTime.GetLocalizedString(string.Empty,
                                                       string.Empty,
                                                       Global.ShortMinutes.GetLocalizedString(minutes),
                                                       string.Empty);
                }
            }
            else if (secs < SecondsInDay)
            {
                var hours = secs / SecondsInHour;
                // Seconds are dropped in this range: 3725 gives 1 hour and (3725 - 3600) / 60 = 2
                // minutes, and 7230 gives 2 hours with the minutes slot empty.
                var remainder = (secs - (hours * SecondsInHour)) / SecondsInMinute;
                if (remainder != 0)
                {
                    timeStr = (string)Global.ShortTime.GetLocalizedString(string.Empty,
                                                       Global.ShortHours.GetLocalizedString(hours),
                                                       Global.ShortMinutes.GetLocalizedString(remainder),
                                                       string.Empty);
                }
                else
                {
                    timeStr = (string)Global.ShortTime.GetLocalizedString(string.Empty,
                                                       Global.ShortHours.GetLocalizedString(hours),
                                                       string.Empty,
                                                       string.Empty);
                }
            }
            else
            {
                var days = secs / SecondsInDay;
                // Days keep only whole hours beside them: 90061 gives 1 day and (90061 - 86400) /
                // 3600 = 1 hour, with minutes and seconds dropped.
                var remainder = (secs - (days * SecondsInDay)) / SecondsInHour;
                if (remainder != 0)
                {
                    timeStr = (string)Global.ShortTime.GetLocalizedString(Global.ShortDays.GetLocalizedString(days),
                                                       Global.ShortHours.GetLocalizedString(remainder),
                                                       string.Empty,
                                                       string.Empty);
                }
                else
                {
                    timeStr = (string)Global.ShortTime.GetLocalizedString(Global.ShortDays.GetLocalizedString(days),
                                                       string.Empty,
                                                       string.Empty,
                                                       string.Empty);
                }
            }

            return timeStr;
        }

        /// <summary>
        /// Extension on TimeSpan that folds days into the hour slot: 1 day 2 hours 3 minutes 4
        /// seconds reads as 26 hours 3 minutes 4 seconds, with the day slot empty and milliseconds
        /// ignored.
        /// </summary>
        public static string FormatHourMinuteSecondTime(this TimeSpan timeSpan)
        {
            var hours = timeSpan.Days * 24;
            return (string)Global.ShortTime.GetLocalizedString(string.Empty,
                                          Global.ShortHours.GetLocalizedString(hours + timeSpan.Hours),
                                          Global.ShortMinutes.GetLocalizedString(timeSpan.Minutes),
                                          Global.ShortSeconds.GetLocalizedString(timeSpan.Seconds));
        }

        /// <summary>
        /// Fills all four slots even when a component is zero, so zero units are passed to their
        /// unit entries instead of being blanked as FormatShortTime does.
        /// </summary>
        public static string FormatFullTime(TimeSpan timeSpan)
        {
            return (string)Global.ShortTime.GetLocalizedString(Global.ShortDays.GetLocalizedString(timeSpan.Days),
                                          Global.ShortHours.GetLocalizedString(timeSpan.Hours),
                                          Global.ShortMinutes.GetLocalizedString(timeSpan.Minutes),
                                          Global.ShortSeconds.GetLocalizedString(timeSpan.Seconds));
        }
    }
}
