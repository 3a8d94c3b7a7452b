namespace UserInterface.Services
{
    public class ClubService
    {
        public object GetAssignedClub(object assignedTeam)
        {
            return default;
        }

        public ClubService.GetClubInfoDataProviderResult GetClubInfoDataProvider()
        {
            return default;
        }

        public static ClubService Instance { get; set; }

        public class GetClubInfoDataProviderResult
        {
            public ClubInfoData GetPlayerData(object teamId)
            {
                return default;
            }
        }
    }
}
