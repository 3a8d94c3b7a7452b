using System;
using System.Collections.Generic;
using System.Globalization;
using DB;

namespace Game
{
    /// <summary>Helpers the saved athlete cards (AthleteCardData) use: enum values, invariant numbers, ids and roles.</summary>
    public static class MiscExtensions
    {
        public static IEnumerable<T> AllEnumValues<T>() where T : struct, Enum
        {
            return Enum.GetValues<T>();
        }

        public static string ToStringInvariant(this int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        extension(Tier.ID id)
        {
            public int Value => (int)id;
        }

        extension(Athlete athlete)
        {
            /// <summary>A pitcher pitches; every other position bats.</summary>
            public BatterPitcher BatterPitcher => athlete.m_fieldPosition == FieldPositions.Pitcher ? BatterPitcher.Pitcher : BatterPitcher.Batter;
        }
    }

    /// <summary>The ranked-mode session: its data is saved whenever it is reset (BBRoyalData).</summary>
    public static class BBRoyal
    {
        /// <summary>Raised when the session data is to be saved; the profile's owner saves it.</summary>
        public static event Action SessionDataSaved;

        public static void SaveSessionData()
        {
            SessionDataSaved?.Invoke();
        }
    }
}
