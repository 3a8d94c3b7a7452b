namespace UserInterface.Menus.Shared.Floats
{
    public class LoginManager
    {
        public static LoginManager Instance { get; set; }

        public object UserStatus { get; set; }
    }
}
