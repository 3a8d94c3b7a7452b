namespace UserInterface.HUD
{
    /// <summary>The mouse's event names (a click is a tap).</summary>
    public static class MouseEvent
    {
        public const string CLICK = Ixtarex.Engine.UI.Flash.Display.TouchEvent.TOUCH_TAP;
    }
}
