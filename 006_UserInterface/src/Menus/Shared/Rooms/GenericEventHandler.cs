namespace UserInterface.Menus.Shared.Rooms
{
    public delegate void GenericEventHandler();
}
