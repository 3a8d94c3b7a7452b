namespace UserInterface.Menus.Options
{
    partial class HelpTab
    {
        /// <summary>The tab's current state label.</summary>
        public string state { get { return State; } }
    }
}
