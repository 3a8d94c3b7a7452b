/*
 * Gives AccesoriesMenu a list object whose forceUpdate call takes no arguments.
 */
namespace UserInterface.Menus.Customization
{
    public class AccesoriesMenu
    {
        public AccesoriesMenu.ListData list { get; set; }

        public class ListData
        {
            public void forceUpdate()
            {
            }
        }
    }
}
