namespace UserInterface.Menus.Quest
{
    public class ComposerBridge
    {
        public static ComposerBridge.StatusType Status { get; set; }

        public class StatusType
        {
            public object JUST_STARTED { get; set; }
        }
    }
}
