namespace UserInterface.Menus.Career
{
    public class AvatarProvider
    {
        public object GetMyCustomizedAvatarSlim()
        {
            return default;
        }
    }
}
