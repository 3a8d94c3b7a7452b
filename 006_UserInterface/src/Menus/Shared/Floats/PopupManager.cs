namespace UserInterface.Menus.Shared.Floats
{
    public class PopupManager
    {
        public object Confirmation(object value0)
        {
            return default;
        }

        public static PopupManager Instance { get; set; }
    }
}
