namespace UserInterface.Menus.Main
{
    public class NullModel
    {
        public object Popup { get; set; }
    }
}
