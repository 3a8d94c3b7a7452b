namespace UserInterface.Menus.UserProfile
{
    public class UserContainerData
    {
    }
}
