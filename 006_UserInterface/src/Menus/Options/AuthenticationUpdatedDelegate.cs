namespace UserInterface.Menus.Options
{
    public delegate void AuthenticationUpdatedDelegate();
}
