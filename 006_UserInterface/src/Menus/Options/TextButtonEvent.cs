namespace UserInterface.Menus.Options
{
    public enum TextButtonEvent
    {
        CLICK,
    }
}
