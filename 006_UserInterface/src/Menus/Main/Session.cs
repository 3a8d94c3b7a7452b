namespace UserInterface.Menus.Main
{
    /// <summary>The menus' session (TeamButtons): the database loaded last and the team configuration the player
    /// picks with the team tabs.</summary>
    public class Session
    {
        public static Session Instance { get; } = new Session();

        public DB.Database Database { get { return DB.Database.Instance; } }

        public ActiveConfiguration ActiveConfiguration { get; } = new ActiveConfiguration();
    }

    /// <summary>The team configuration in use: the key of the selected team tab. The nested types name its changes
    /// for [CaresAbout].</summary>
    public class ActiveConfiguration
    {
        public object Key { get; set; }

        public class Key_Changed { }

        public class TeamKit_Changed { }

        public class Crest_Changed { }
    }

    /// <summary>The clubs' changes that the team tabs care about ([CaresAbout]).</summary>
    public static class ClubDatabase
    {
        public class Changed { }

        public class Custom_Changed { }
    }
}
