/*
 * Holds the data-collection pop-up state as a static integer.
 */
namespace UserInterface.Menus.Main
{
    public class DataCollectionPopup
    {
        public static int state { get; set; }
    }
}
