namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The avatars the game holds, by their path.</summary>
    public interface IAvatarDataController
    {
        /// <summary>Success and the avatar when one is held at path.</summary>
        DB.TransferableStatus GetAvatars(string path, out PeopleAvatar avatar);
    }
}
