/*
 * Holds static references to the player profile service and the team service; both are settable
 * and stay null until assigned.
 */
using Game;

namespace UserInterface.Menus.Substitute
{
    public class UiService
    {
        public static UiService.PlayerProfileServiceType playerProfileService { get; set; }

        public static TeamService teamService { get; set; }

        public class PlayerProfileServiceType
        {
            public BBRPlayerProfileData GetUserProfile()
            {
                return default;
            }
        }
    }
}
