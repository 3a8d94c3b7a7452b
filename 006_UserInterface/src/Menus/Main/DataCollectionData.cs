/*
 * A static Instance requests data for a DataCollectionTutorialType, either A or NONE.
 */
namespace UserInterface.Menus.Main
{
    public class DataCollectionData
    {
        public void RequestData(DataCollectionTutorialType type)
        {
        }

        public static UserInterface.Menus.Main.DataCollectionData Instance { get; set; }
    }
}
