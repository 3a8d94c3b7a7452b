namespace UserInterface.Menus
{
    public class LocKey
    {
        public static object ASK_TO_UPGRADE_ATHLETE { get; set; }

        public static object CUSTOMIZE_ATHLETE { get; set; }

        public static object GETMORE_CRYSTALS_BUTTON { get; set; }

        public static object GamerProfile { get; set; }

        public static object HOMERUN_TIP1 { get; set; }

        public static object HOMERUN_TIP10 { get; set; }

        public static object HOMERUN_TIP11 { get; set; }

        public static object HOMERUN_TIP12 { get; set; }

        public static object HOMERUN_TIP13 { get; set; }

        public static object HOMERUN_TIP14 { get; set; }

        public static object HOMERUN_TIP15 { get; set; }

        public static object HOMERUN_TIP16 { get; set; }

        public static object HOMERUN_TIP17 { get; set; }

        public static object HOMERUN_TIP18 { get; set; }

        public static object HOMERUN_TIP19 { get; set; }

        public static object HOMERUN_TIP2 { get; set; }

        public static object HOMERUN_TIP20 { get; set; }

        public static object HOMERUN_TIP21 { get; set; }

        public static object HOMERUN_TIP22 { get; set; }

        public static object HOMERUN_TIP23 { get; set; }

        public static object HOMERUN_TIP24 { get; set; }

        public static object HOMERUN_TIP25 { get; set; }

        public static object HOMERUN_TIP26 { get; set; }

        public static object HOMERUN_TIP27 { get; set; }

        public static object HOMERUN_TIP28 { get; set; }

        public static object HOMERUN_TIP29 { get; set; }

        public static object HOMERUN_TIP3 { get; set; }

        public static object HOMERUN_TIP30 { get; set; }

        public static object HOMERUN_TIP31 { get; set; }

        public static object HOMERUN_TIP4 { get; set; }

        public static object HOMERUN_TIP5 { get; set; }

        public static object HOMERUN_TIP6 { get; set; }

        public static object HOMERUN_TIP7 { get; set; }

        public static object HOMERUN_TIP8 { get; set; }

        public static object HOMERUN_TIP9 { get; set; }

        public static object MAX_LEVEL { get; set; }

        public static object NOT_ENOUGH_CRYSTALS { get; set; }

        public static object NOT_ENOUGH_CRYSTALS_DEFAULT { get; set; }

        public static object PERK_TIP1A { get; set; }

        public static object PERK_TIP2A { get; set; }

        public static object PERK_TIP2B { get; set; }

        public static object PERK_TIP3A { get; set; }

        public static object PERK_TIP4A { get; set; }

        public static object PERK_TIP4B { get; set; }

        public static object PERK_TIP4C { get; set; }

        public static object PERK_TIP4D { get; set; }

        public static object PERK_TIP4E { get; set; }

        public static object PERK_TIP5A { get; set; }

        public static object PERK_TIP5B { get; set; }

        public static object PERK_TIP5C { get; set; }

        public static object PERK_TIP5D { get; set; }

        public static object PERK_TIP5E { get; set; }

        public static object PITCH { get; set; }

        public static object PITCHES { get; set; }

        public static object RISING_STAR { get; set; }

        public static object RISING_STAR_ATHLETE_TIP_0 { get; set; }

        public static object RISING_STAR_ATHLETE_TIP_1 { get; set; }

        public static object RISING_STAR_ATHLETE_TIP_2 { get; set; }

        public static object RISING_STAR_ATHLETE_TIP_3 { get; set; }

        public static object RISING_STAR_ATHLETE_TIP_4 { get; set; }

        public static object RISING_STAR_ATHLETE_TIP_5 { get; set; }

        public static object RISING_STAR_PERK_EVOLVE_UNLOCKED { get; set; }

        public static object RISING_STAR_PERK_GIVES_ALL_5_STARS_SHORT { get; set; }

        public static object SUPERSTAR { get; set; }

        public static object TO_LVL_ON_GAMERS_PROFILE { get; set; }

        public static object TRAINING_POINTS_BONUS_INFO { get; set; }

        public static object TRICKY_HOMERUNS { get; set; }

        public static object XTOLVLX { get; set; }
    }
}
