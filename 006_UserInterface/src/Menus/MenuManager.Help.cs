namespace UserInterface.Menus
{
    /// <summary>What the baseball help menu (Options/HelpMenu) asks the menu manager: back to the menu before, the
    /// popup open and the last one removed, and a parameter kept for the next menu shown (-1: none).</summary>
    public partial class MenuManager
    {
        private object firstLoadParameter = -1;

        /// <summary>The popup shown now (null: none).</summary>
        public object Popup { get; set; }

        /// <summary>The id of the popup removed last (null: none yet).</summary>
        public MenuId? LastPopupRemoved { get; set; }

        public object GetPopup()
        {
            return Popup;
        }

        public MenuId? GetLastPopupRemoved()
        {
            return LastPopupRemoved;
        }

        public void SetFirstLoadParameter(object value)
        {
            firstLoadParameter = value;
        }

        public object GetFirstLoadParameter()
        {
            return firstLoadParameter;
        }

        public void Back()
        {
            BackMenu();
        }
    }
}
