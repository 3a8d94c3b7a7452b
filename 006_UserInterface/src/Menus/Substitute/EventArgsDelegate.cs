namespace UserInterface.Menus.Substitute
{
    public delegate void EventArgsDelegate();
}
