namespace UserInterface.Services
{
    public class ClubInfoData
    {
        public object TeamName { get; set; }
    }
}
