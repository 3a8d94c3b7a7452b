/*
 * Represents the HUD scoreboard: player, opponent and team labels take their text directly, beside
 * a stadium card clip and a position, and UpdateValues and UpdateBGLabelSize refresh it.
 */
namespace UserInterface.HUD
{
    public class HRScoreboard
    {
        public HRScoreboard()
        {
        }

        public HRScoreboard(object value0)
        {
        }

        public void Dispose()
        {
        }

        public void UpdateBGLabelSize()
        {
        }

        public void UpdateValues()
        {
        }

        /// <summary>
        /// The three label records have no initializer, so they are null until assigned and must be
        /// set before their text is written.
        /// </summary>
        public HRScoreboard.OpponentLabelData opponentLabel { get; set; }

        public HRScoreboard.PlayerLabelData playerLabel { get; set; }

        public Position scoreboardPosition { get; set; }

        public Ixtarex.Engine.UI.Flash.Display.MovieClip stadiumCard { get; set; }

        public HRScoreboard.TeamLabelData teamLabel { get; set; }

        public bool visible { get; set; }

        /// <summary>
        /// x and y are typed object, so any value is accepted without a numeric check.
        /// </summary>
        public object x { get; set; }

        public object y { get; set; }

        public class OpponentLabelData
        {
            public object text { get; set; }
        }

        public class PlayerLabelData
        {
            public object text { get; set; }
        }

        public class TeamLabelData
        {
            public string text { get; set; }
        }
    }
}
