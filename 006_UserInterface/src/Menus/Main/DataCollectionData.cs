namespace UserInterface.Menus.Main
{
    public class DataCollectionData
    {
        public void RequestData(DataCollectionTutorialType type)
        {
        }

        public static DataCollectionData Instance { get; set; }
    }
}
