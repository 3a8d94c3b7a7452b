namespace UserInterface.Menus.Shared.PlayerInfo
{
    public class Save
    {
        public static void SaveState()
        {
        }

        public static object careerProfiles { get; set; }
    }
}
