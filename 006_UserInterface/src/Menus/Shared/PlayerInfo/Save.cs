/*
 * Static, process-wide holder for career profiles. SaveState has an empty body, and careerProfiles
 * stays null until assigned.
 */
namespace UserInterface.Menus.Shared.PlayerInfo
{
    public class Save
    {
        public static void SaveState()
        {
        }

        public static Save.CareerProfilesType careerProfiles { get; set; }

        public class CareerProfilesType
        {
            public object SelectedProfile { get; set; }
        }
    }
}
