namespace UserInterface.Menus.Main
{
    public enum MenuConstants
    {
        APPEAR_TIME,
    }
}
