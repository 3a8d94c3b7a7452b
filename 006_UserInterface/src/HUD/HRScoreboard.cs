namespace UserInterface.HUD
{
    public class HRScoreboard
    {
        public HRScoreboard(object value0)
        {
        }

        public void Dispose()
        {
        }

        public void UpdateValues()
        {
        }

        public object opponentLabel { get; set; }

        public object playerLabel { get; set; }

        public object scoreboardPosition { get; set; }

        public object teamLabel { get; set; }

        public bool visible { get; set; }

        public object x { get; set; }

        public object y { get; set; }
    }
}
