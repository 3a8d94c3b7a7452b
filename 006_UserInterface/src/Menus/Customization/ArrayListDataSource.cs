namespace UserInterface.Menus.Customization
{
    public class ArrayListDataSource
    {
    }
}
