/*
 * Holds a PartnersListItemData as Data and an untyped Width, both null until set.
 */
namespace UserInterface.Core.Navigation
{
    public class ListView
    {
        public PartnersListItemData Data { get; set; }

        public object Width { get; set; }
    }
}
