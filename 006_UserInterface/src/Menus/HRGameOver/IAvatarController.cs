namespace UserInterface.Menus.HRGameOver
{
    public interface IAvatarController
    {
        /// <summary>Shows the avatar image at path in the holder clip.</summary>
        void SetAvatarInHolder(Ixtarex.Engine.UI.Flash.Display.MovieClip holder, string path);

        /// <summary>Makes the avatar ready to show and hands its path to done.</summary>
        void ProcessAvatar(PeopleAvatar avatar, System.Action<string> done);
    }
}
