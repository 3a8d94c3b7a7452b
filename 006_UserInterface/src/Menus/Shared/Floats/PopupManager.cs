namespace UserInterface.Menus.Shared.Floats
{
    public class PopupManager
    {
        public object Confirmation(object value0)
        {
            return default;
        }

        /// <summary>Asks the player to confirm (title, text): confirm runs on yes, cancel on no. No pop-up is drawn
        /// here, so neither runs.</summary>
        public void Confirmation(string title, string text, System.Action confirm, System.Action cancel, object param)
        {
        }

        /// <summary>As above; confirm is handed param.</summary>
        public void Confirmation(string title, string text, System.Action<object> confirm, System.Action cancel, object param)
        {
        }

        public static UserInterface.Menus.Shared.Floats.PopupManager Instance { get; set; }
    }
}
