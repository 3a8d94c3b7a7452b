namespace UserInterface.Menus.UserProfile
{
    public class LoadUserAvatarEvent
    {
        public static object MenuType { get; set; }
    }
}
