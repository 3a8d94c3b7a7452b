namespace UserInterface.Menus.Options
{
    /// <summary>Event name a text button raises when it is tapped.</summary>
    public static class TextButtonEvent
    {
        public const string CLICK = "click";
    }
}
