namespace UserInterface.Menus.UserProfile
{
    public class ContainerOptions
    {
    }
}
