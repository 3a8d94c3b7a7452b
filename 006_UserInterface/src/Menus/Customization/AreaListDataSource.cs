namespace UserInterface.Menus.Customization
{
    public class AreaListDataSource
    {
    }
}
