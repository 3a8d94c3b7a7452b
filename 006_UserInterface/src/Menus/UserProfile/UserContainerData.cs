namespace UserInterface.Menus.UserProfile
{
    public class UserContainerData
    {
        /// <summary>Where the loaded avatar image is.</summary>
        public string path;
    }
}
