namespace UserInterface.Menus.Main
{
    /// <summary>A message the client sends to the Casper server.</summary>
    public interface IClientMessage
    {
        void SendMessage();
    }
}
