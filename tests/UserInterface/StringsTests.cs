/*
 * Checks that the UI string helpers fill the texts set up in the constructor. Short times keep at
 * most two units, starting from the largest nonzero one. Numbers get group separators or rounding,
 * and a key missing from the table comes back as the key itself.
 */
using System;
using Strings;
using Xunit;

namespace Tests.UserInterface
{
    public class StringsTests : UiTest
    {
        /// <summary>
        /// xUnit creates a new instance for each fact, so these entries are in Texts before every
        /// test. No gear keys are added, so gear lookups return their keys.
        /// </summary>
        public StringsTests()
        {
            // Each unit text carries its own trailing space, so results such as "2m " end with a
            // space.
            Texts["Global.ShortTime"] = "{0}{1}{2}{3}";
            Texts["Global.ShortDays"] = "{0}d ";
            Texts["Global.ShortHours"] = "{0}h ";
            Texts["Global.ShortMinutes"] = "{0}m ";
            Texts["Global.ShortSeconds"] = "{0}s";
            Texts["Global.Percentage"] = "{0}%";
            Texts["Global.Fraction"] = "{0}/{1}";
            Texts["Global.FractionSpaced"] = "{0} / {1}";
        }

        [Fact]
        public void TimesKeepTheTwoLargestUnits()
        {
            Assert.Equal("45s", GlobalStrings.FormatShortTime(45));
            Assert.Equal("2m ", GlobalStrings.FormatShortTime(120));
            Assert.Equal("2m 5s", GlobalStrings.FormatShortTime(125));
            Assert.Equal("1h 2m ", GlobalStrings.FormatShortTime(3725));
            // 90061 is 86400 + 3600 + 60 + 1, which is 1d 1h 1m 1s; only days and hours are kept.
            Assert.Equal("1d 1h ", GlobalStrings.FormatShortTime(90061));
            // Days are folded into the hours; the full form shows all four units.
            Assert.Equal("26h 3m 4s", new TimeSpan(1, 2, 3, 4).FormatHourMinuteSecondTime());
            Assert.Equal("1d 2h 3m 4s", GlobalStrings.FormatFullTime(new TimeSpan(1, 2, 3, 4)));
        }

        [Fact]
        public void NumbersAreFormattedInTheirTexts()
        {
            Assert.Equal("1,234/5,000", GlobalStrings.FormatFraction(1234, 5000).Text);
            Assert.Equal("3 / 4", GlobalStrings.FormatFraction("3", "4", true).Text);
            // With the flag set, 99.9 gives 99 rather than 100.
            Assert.Equal("99%", GlobalStrings.FormatPercentage(99.9, true).Text);
            Assert.Equal("12.5%", GlobalStrings.FormatPercentage(12.5).Text);
            // A text the table lacks is its key; rarities and gear types fall back to common and weapon.
            Assert.Equal("Gear.GearRarityEpic", CommonStrings.GetGearRarity(DBMeta.Rarity.EPIC).Text);
            Assert.Equal("Gear.GearRarityCommon", CommonStrings.GetGearRarity((DBMeta.Rarity)7).Text);
            Assert.Equal("Gear.GearTypeTool", CommonStrings.GetGearType(DBMeta.GearType.Tool).Text);
        }
    }
}
