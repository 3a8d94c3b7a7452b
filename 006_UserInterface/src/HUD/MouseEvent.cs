namespace UserInterface.HUD
{
    public enum MouseEvent
    {
        CLICK,
    }
}
