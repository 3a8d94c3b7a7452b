namespace UserInterface.Services
{
    public class ClubService
    {
        public object GetAssignedClub(object assignedTeam)
        {
            return default;
        }

        public object GetClubInfoDataProvider()
        {
            return default;
        }

        public static ClubService Instance { get; set; }
    }
}
