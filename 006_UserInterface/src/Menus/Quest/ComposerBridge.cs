namespace UserInterface.Menus.Quest
{
    public class ComposerBridge
    {
        public static object Status { get; set; }
    }
}
