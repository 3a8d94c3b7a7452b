namespace UserInterface.Menus.Shared.Floats
{
    public class PopupManager
    {
        public object Confirmation(object value0)
        {
            return default;
        }

        public static UserInterface.Menus.Shared.Floats.PopupManager Instance { get; set; }
    }
}
