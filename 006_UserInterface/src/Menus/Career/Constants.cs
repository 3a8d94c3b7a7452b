using Club = DB.Club;

namespace UserInterface.Menus.Career
{
    /// <summary>The clubs the career screens name (no club row of the data has these ids: the dream teams and
    /// these clubs are of the career the screens were written for).</summary>
    public static class Constants
    {
        public const Club.ID CLUB_NONE = Club.ID.None;
        public const Club.ID CLUB_LAGOS_RAPTORS = (Club.ID)(-10);
        public const Club.ID CLUB_BERLIN_FC = (Club.ID)(-11);
        public const Club.ID CLUB_CHICAGO_STRIKERS = (Club.ID)(-12);
        public const Club.ID CLUB_STRASBOURG_FC = (Club.ID)(-13);
        public const Club.ID CLUB_TULSA_GENERALS = (Club.ID)(-14);
        public const Club.ID CLUB_OKLAHOMA_CITY_SURGE = (Club.ID)(-15);
        public const Club.ID CLUB_BOSTON_WOLVES = (Club.ID)(-16);
        public const Club.ID CLUB_DALLAS_DINOSAURS = (Club.ID)(-17);

        public enum GameMode { NONE, CAREER }

        public enum MenuID { NONE, CAREER_RULES, CAREER_MAP }

        public enum CareerRuleID { NONE, RULES_FINAL }

        public enum ConditionType { NONE, TIER_COMPLETION_REQUIREMENT }
    }
}
