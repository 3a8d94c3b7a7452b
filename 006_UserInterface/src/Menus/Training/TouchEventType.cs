namespace UserInterface.Menus.Training
{
    /// <summary>The touches a menu's addTouch listens to.</summary>
    public enum TouchEventType
    {
        Tap
    }
}
