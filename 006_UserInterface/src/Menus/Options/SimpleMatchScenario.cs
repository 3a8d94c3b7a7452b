namespace UserInterface.Menus.Options
{
    public class SimpleMatchScenario
    {
        public static void BuildStateForFirstInnings(int value0, object pITCH_CURATOR, object value2, object hA_HOME, object hA_AWAY, object value5, object gAME_MODE_TUTORIAL, object stateObj)
        {
        }

        public static void BuildTrainingFTUE(string value0, object stateObj)
        {
        }

        public object StateObj { get; set; }
    }
}
