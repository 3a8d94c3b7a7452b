namespace UserInterface.Menus.Options
{
    /// <summary>
    /// What a menu was made with (MenuPlus.Params: the HUD menus read their SWF's path as Params[0]), and the messages
    /// the options screens post through CasperObserverManager with what each carries (Params.OBSERVER_OPEN_URL).
    /// </summary>
    public class Params
    {
        public const string OBSERVER_OPEN_URL = "OBSERVER_OPEN_URL";

        private readonly object[] values;

        public Params(params object[] values)
        {
            this.values = values;
        }

        public object this[int index]
        {
            get { return values[index]; }
        }

        public int Length
        {
            get { return values.Length; }
        }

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
