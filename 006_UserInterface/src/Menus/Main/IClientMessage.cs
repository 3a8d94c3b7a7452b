namespace UserInterface.Menus.Main
{
    public interface IClientMessage
    {
    }
}
