namespace UserInterface.Services
{
    /// <summary>The clubs the teams play for, from the database.</summary>
    public class ClubService
    {
        /// <summary>The club of the team (an index of the database's clubs).</summary>
        public DB.Club.ID GetAssignedClub(int assignedTeam)
        {
            return DB.Database.Instance.m_clubs[assignedTeam].m_id;
        }

        public ClubService.GetClubInfoDataProviderResult GetClubInfoDataProvider()
        {
            return new GetClubInfoDataProviderResult();
        }

        public static ClubService Instance
        {
            get { return UserInterface.Menus.Service.Get<ClubService>(); }
        }

        public class GetClubInfoDataProviderResult
        {
            /// <summary>The club's name and logo.</summary>
            public ClubInfoData GetPlayerData(DB.Club.ID teamId)
            {
                DB.Club club = DB.Database.Instance.m_clubs.Find(c => c.m_id == teamId);
                return new ClubInfoData { TeamName = club.m_name, Logo = club.m_iconSprite };
            }
        }
    }
}
