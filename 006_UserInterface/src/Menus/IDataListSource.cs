/*
 * An interface with no members, for data list sources.
 */
namespace UserInterface.Menus
{
    public interface IDataListSource
    {
    }
}
