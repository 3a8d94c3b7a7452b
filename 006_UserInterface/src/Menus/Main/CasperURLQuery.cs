/*
 * Provides the data-collection state, untyped, through the static GetDataCollectionState.
 */
namespace UserInterface.Menus.Main
{
    public class CasperURLQuery
    {
        public static object GetDataCollectionState()
        {
            return default;
        }
    }
}
