namespace UserInterface.Menus.Main
{
    public class GetDataCollectionState
    {
        public GetDataCollectionState(object value0, object value1)
        {
        }
    }
}
