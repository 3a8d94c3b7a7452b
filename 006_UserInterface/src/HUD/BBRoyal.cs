namespace UserInterface.HUD
{
    public class BBRoyal
    {
        public void SetHUDLoaded(object value0)
        {
        }

        public static UserInterface.HUD.BBRoyal Instance { get; set; }

        public static object MATCH_TIME_LABEL { get; set; }

        public static object ROUND_LABEL { get; set; }

        public static object TIME_TO_LEFT_BACK { get; set; }

        public static object TIME_TO_LEFT_FOR { get; set; }

        public static object TIME_TO_LEFT_LABEL { get; set; }
    }
}
