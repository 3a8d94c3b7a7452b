namespace UserInterface.Menus.Main
{
    public class GetDataCollectionState : IClientMessage
    {
        public GetDataCollectionState(object value0, object value1)
        {
        }

        /// <summary>Asks the server for the data-collection state (no Casper server here: nothing is sent).</summary>
        public void SendMessage()
        {
        }
    }
}
