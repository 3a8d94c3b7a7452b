namespace UserInterface.Menus.Training
{
    /// <summary>The app as the training menu reads it: its database and the player's profile.</summary>
    public class Apps
    {
        public static Apps Safe { get; } = new Apps();

        public DB.Database Database => DB.Database.Instance;

        public Game.BBRPlayerProfileData Player => Game.BBRPlayerProfileData.Safe;
    }
}
