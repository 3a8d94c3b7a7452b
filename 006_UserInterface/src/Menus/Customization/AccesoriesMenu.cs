namespace UserInterface.Menus.Customization
{
    public class AccesoriesMenu
    {
        public object list { get; set; }
    }
}
