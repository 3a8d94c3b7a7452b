namespace UserInterface.Services
{
    public class ClubInfoData
    {
        public string Logo { get; set; }

        public object TeamName { get; set; }
    }
}
