namespace UserInterface.Menus.Options
{
    /// <summary>The messages the options screens post through CasperObserverManager, and what each carries.</summary>
    public static class Params
    {
        public const string OBSERVER_OPEN_URL = "OBSERVER_OPEN_URL";

        /// <summary>Open a web address.</summary>
        public class HandlerOpenUrlParams
        {
            public object url;
        }

        /// <summary>A season starts (sent before the team select of a new career).</summary>
        public class InitSeasonInParams
        {
        }
    }
}
