namespace UserInterface.Menus.Customization
{
    public class InventoryManager
    {
        public object GetItemCountForValidator(object id)
        {
            return default;
        }
    }
}
