namespace UserInterface.Core.Utils
{
    public class TeamStatsInfo
    {
        public string statsTitle { get; set; }
    }
}
