namespace UserInterface.Menus.HRGameOver
{
    /// <summary>A person's avatar picture, as the avatar data holds it.</summary>
    public class PeopleAvatar
    {
        /// <summary>Where the picture is.</summary>
        public string Path;
    }
}
