namespace UserInterface.Menus.HRGameOver
{
    /// <summary>The legends the home-run teams send to bat: a team's legend is its club's captain.</summary>
    public class TournamentSelectCharacterModel
    {
        public static TournamentSelectCharacterModel Instance { get; } = new TournamentSelectCharacterModel();

        /// <summary>The legend of the team (an index of the database's clubs).</summary>
        public Legend GetLegend(int team)
        {
            return new Legend { ID = DB.Database.Instance.m_clubs[team].m_captain };
        }

        public class Legend
        {
            public DB.Athlete.ID ID;
        }
    }
}
