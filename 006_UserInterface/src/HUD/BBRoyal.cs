namespace UserInterface.HUD
{
    public class BBRoyal
    {
        public void SetHUDLoaded(object value0)
        {
        }

        public static UserInterface.HUD.BBRoyal Instance { get; set; }

        // The names of the round panel's children: the round's number, the match timer, its time-left clip and that
        // clip's front and back texts.
        public const string MATCH_TIME_LABEL = "matchTime";

        public const string ROUND_LABEL = "round";

        public const string TIME_TO_LEFT_BACK = "timeToLeftBack";

        public const string TIME_TO_LEFT_FOR = "timeToLeftFor";

        public const string TIME_TO_LEFT_LABEL = "timeToLeft";
    }
}
