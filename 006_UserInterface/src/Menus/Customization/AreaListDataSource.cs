namespace UserInterface.Menus.Customization
{
    /// <summary>The accessories list's source: the cards of the open category.</summary>
    public class AreaListDataSource : IDataListSource
    {
    }
}
