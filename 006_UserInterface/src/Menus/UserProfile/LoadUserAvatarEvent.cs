/*
 * Exposes a static MenuType holder whose USER_PROFILE is an object; MenuType stays null until set.
 */
namespace UserInterface.Menus.UserProfile
{
    public class LoadUserAvatarEvent
    {
        public static LoadUserAvatarEvent.MenuTypeType MenuType { get; set; }

        public class MenuTypeType
        {
            public object USER_PROFILE { get; set; }
        }
    }
}
