/*
 * Shares the login UserStatus through a static Instance that is null until set.
 */
namespace UserInterface.Menus.Shared.Floats
{
    public class LoginManager
    {
        public static UserInterface.Menus.Shared.Floats.LoginManager Instance { get; set; }

        public UserInterface.Menus.Options.UserStatus UserStatus { get; set; }
    }
}
