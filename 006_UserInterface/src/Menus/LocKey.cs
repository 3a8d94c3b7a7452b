/*
 * Builds the baseball screens' LocIds once, when the class is first used. Each field passes its
 * own name through Key, which pairs that name with the class name. A field's key therefore always
 * matches its identifier, and renaming a field changes the text it looks up.
 */
using Ixtarex.Engine;

namespace UserInterface.Menus
{
    /// <summary>The baseball screens' text keys, by name (their texts are the localization's).</summary>
    public static class LocKey
    {
        /// <summary>
        /// Key is a static method, not a field, so every initializer below can call it no matter
        /// where it sits; the group is always the class name, so keys here differ from one another
        /// only by their names.
        /// </summary>
        private static LocId Key(string name)
        {
            return new LocId(nameof(LocKey), name);
        }

        /// <summary>
        /// Upgrade and customize prompts for athletes, and the button for getting more crystals.
        /// </summary>
        public static readonly LocId ASK_TO_UPGRADE_ATHLETE = Key(nameof(ASK_TO_UPGRADE_ATHLETE));

        public static readonly LocId CUSTOMIZE_ATHLETE = Key(nameof(CUSTOMIZE_ATHLETE));

        public static readonly LocId GETMORE_CRYSTALS_BUTTON = Key(nameof(GETMORE_CRYSTALS_BUTTON));

        /// <summary>
        /// The only mixed-case key; since the key is taken from the identifier, its text keeps
        /// exactly this casing.
        /// </summary>
        public static readonly LocId GamerProfile = Key(nameof(GamerProfile));

        /// <summary>
        /// The home run tips are sorted as strings, so HOMERUN_TIP10 comes before HOMERUN_TIP2;
        /// together they run from 1 to 31 with none missing, and code that picks a tip by number
        /// must stay within that range.
        /// </summary>
        public static readonly LocId HOMERUN_TIP1 = Key(nameof(HOMERUN_TIP1));

        public static readonly LocId HOMERUN_TIP10 = Key(nameof(HOMERUN_TIP10));

        public static readonly LocId HOMERUN_TIP11 = Key(nameof(HOMERUN_TIP11));

        public static readonly LocId HOMERUN_TIP12 = Key(nameof(HOMERUN_TIP12));

        public static readonly LocId HOMERUN_TIP13 = Key(nameof(HOMERUN_TIP13));

        public static readonly LocId HOMERUN_TIP14 = Key(nameof(HOMERUN_TIP14));

        public static readonly LocId HOMERUN_TIP15 = Key(nameof(HOMERUN_TIP15));

        public static readonly LocId HOMERUN_TIP16 = Key(nameof(HOMERUN_TIP16));

        public static readonly LocId HOMERUN_TIP17 = Key(nameof(HOMERUN_TIP17));

        public static readonly LocId HOMERUN_TIP18 = Key(nameof(HOMERUN_TIP18));

        public static readonly LocId HOMERUN_TIP19 = Key(nameof(HOMERUN_TIP19));

        public static readonly LocId HOMERUN_TIP2 = Key(nameof(HOMERUN_TIP2));

        public static readonly LocId HOMERUN_TIP20 = Key(nameof(HOMERUN_TIP20));

        public static readonly LocId HOMERUN_TIP21 = Key(nameof(HOMERUN_TIP21));

        public static readonly LocId HOMERUN_TIP22 = Key(nameof(HOMERUN_TIP22));

        public static readonly LocId HOMERUN_TIP23 = Key(nameof(HOMERUN_TIP23));

        public static readonly LocId HOMERUN_TIP24 = Key(nameof(HOMERUN_TIP24));

        public static readonly LocId HOMERUN_TIP25 = Key(nameof(HOMERUN_TIP25));

        public static readonly LocId HOMERUN_TIP26 = Key(nameof(HOMERUN_TIP26));

        public static readonly LocId HOMERUN_TIP27 = Key(nameof(HOMERUN_TIP27));

        public static readonly LocId HOMERUN_TIP28 = Key(nameof(HOMERUN_TIP28));

        public static readonly LocId HOMERUN_TIP29 = Key(nameof(HOMERUN_TIP29));

        public static readonly LocId HOMERUN_TIP3 = Key(nameof(HOMERUN_TIP3));

        public static readonly LocId HOMERUN_TIP30 = Key(nameof(HOMERUN_TIP30));

        public static readonly LocId HOMERUN_TIP31 = Key(nameof(HOMERUN_TIP31));

        public static readonly LocId HOMERUN_TIP4 = Key(nameof(HOMERUN_TIP4));

        public static readonly LocId HOMERUN_TIP5 = Key(nameof(HOMERUN_TIP5));

        public static readonly LocId HOMERUN_TIP6 = Key(nameof(HOMERUN_TIP6));

        public static readonly LocId HOMERUN_TIP7 = Key(nameof(HOMERUN_TIP7));

        public static readonly LocId HOMERUN_TIP8 = Key(nameof(HOMERUN_TIP8));

        public static readonly LocId HOMERUN_TIP9 = Key(nameof(HOMERUN_TIP9));

        /// <summary>
        /// Keys for the max-level notice and the two wordings of the not-enough-crystals notice,
        /// one of them a default.
        /// </summary>
        public static readonly LocId MAX_LEVEL = Key(nameof(MAX_LEVEL));

        public static readonly LocId NOT_ENOUGH_CRYSTALS = Key(nameof(NOT_ENOUGH_CRYSTALS));

        public static readonly LocId NOT_ENOUGH_CRYSTALS_DEFAULT = Key(nameof(NOT_ENOUGH_CRYSTALS_DEFAULT));

        /// <summary>
        /// Perk tips are lettered within each number: 1 has A, 2 has A and B, 3 has A, and 4 and 5
        /// each have A through E, so code building these names must use only those pairs.
        /// </summary>
        public static readonly LocId PERK_TIP1A = Key(nameof(PERK_TIP1A));

        public static readonly LocId PERK_TIP2A = Key(nameof(PERK_TIP2A));

        public static readonly LocId PERK_TIP2B = Key(nameof(PERK_TIP2B));

        public static readonly LocId PERK_TIP3A = Key(nameof(PERK_TIP3A));

        public static readonly LocId PERK_TIP4A = Key(nameof(PERK_TIP4A));

        public static readonly LocId PERK_TIP4B = Key(nameof(PERK_TIP4B));

        public static readonly LocId PERK_TIP4C = Key(nameof(PERK_TIP4C));

        public static readonly LocId PERK_TIP4D = Key(nameof(PERK_TIP4D));

        public static readonly LocId PERK_TIP4E = Key(nameof(PERK_TIP4E));

        public static readonly LocId PERK_TIP5A = Key(nameof(PERK_TIP5A));

        public static readonly LocId PERK_TIP5B = Key(nameof(PERK_TIP5B));

        public static readonly LocId PERK_TIP5C = Key(nameof(PERK_TIP5C));

        public static readonly LocId PERK_TIP5D = Key(nameof(PERK_TIP5D));

        public static readonly LocId PERK_TIP5E = Key(nameof(PERK_TIP5E));

        /// <summary>
        /// PITCH and PITCHES are separate keys, one for each wording.
        /// </summary>
        public static readonly LocId PITCH = Key(nameof(PITCH));

        public static readonly LocId PITCHES = Key(nameof(PITCHES));

        /// <summary>
        /// Rising star keys: the title, the athlete tips numbered 0 through 5 (six in all), and two
        /// perk texts.
        /// </summary>
        public static readonly LocId RISING_STAR = Key(nameof(RISING_STAR));

        public static readonly LocId RISING_STAR_ATHLETE_TIP_0 = Key(nameof(RISING_STAR_ATHLETE_TIP_0));

        public static readonly LocId RISING_STAR_ATHLETE_TIP_1 = Key(nameof(RISING_STAR_ATHLETE_TIP_1));

        public static readonly LocId RISING_STAR_ATHLETE_TIP_2 = Key(nameof(RISING_STAR_ATHLETE_TIP_2));

        public static readonly LocId RISING_STAR_ATHLETE_TIP_3 = Key(nameof(RISING_STAR_ATHLETE_TIP_3));

        public static readonly LocId RISING_STAR_ATHLETE_TIP_4 = Key(nameof(RISING_STAR_ATHLETE_TIP_4));

        public static readonly LocId RISING_STAR_ATHLETE_TIP_5 = Key(nameof(RISING_STAR_ATHLETE_TIP_5));

        public static readonly LocId RISING_STAR_PERK_EVOLVE_UNLOCKED = Key(nameof(RISING_STAR_PERK_EVOLVE_UNLOCKED));

        public static readonly LocId RISING_STAR_PERK_GIVES_ALL_5_STARS_SHORT = Key(nameof(RISING_STAR_PERK_GIVES_ALL_5_STARS_SHORT));

        /// <summary>
        /// Keys for the superstar title, the profile level text, the training points bonus info,
        /// the tricky home runs text and XTOLVLX.
        /// </summary>
        public static readonly LocId SUPERSTAR = Key(nameof(SUPERSTAR));

        public static readonly LocId TO_LVL_ON_GAMERS_PROFILE = Key(nameof(TO_LVL_ON_GAMERS_PROFILE));

        public static readonly LocId TRAINING_POINTS_BONUS_INFO = Key(nameof(TRAINING_POINTS_BONUS_INFO));

        public static readonly LocId TRICKY_HOMERUNS = Key(nameof(TRICKY_HOMERUNS));

        public static readonly LocId XTOLVLX = Key(nameof(XTOLVLX));

        /// <summary>
        /// The stat names close the list and, unlike the keys above, are not sorted.
        /// </summary>
        public static readonly LocId SPEED = Key(nameof(SPEED));

        public static readonly LocId RUN = Key(nameof(RUN));

        public static readonly LocId ARM = Key(nameof(ARM));

        public static readonly LocId HUSTLE = Key(nameof(HUSTLE));

        public static readonly LocId DURABILITY = Key(nameof(DURABILITY));

        public static readonly LocId POWER = Key(nameof(POWER));

        public static readonly LocId MECHANICS = Key(nameof(MECHANICS));

        public static readonly LocId FIELDING = Key(nameof(FIELDING));

        public static readonly LocId CONTROL = Key(nameof(CONTROL));

        public static readonly LocId STAMINA = Key(nameof(STAMINA));

        public static readonly LocId VELOCITY = Key(nameof(VELOCITY));
    }
}
