using Ixtarex.Casper.Utility;
using UserInterface.HUD.Commentaries;
using static Ixtarex.Casper.Game.Gestures;

namespace UserInterface
{
    /// <summary>What the HUD's commentary box reads and sets on the bridge: the box itself (its HUD sets it), whether
    /// the ball is in play, the batter's swing mode and the wait after a line before play goes on.</summary>
    public partial class MainBridgeComponent
    {
        public CommentaryBox commentaryBox;

        /// <summary>The wait after a line, while the ball is in play, before the game goes back to in-play mode;
        /// null when none is pending.</summary>
        public ProgressTimer currentTimoutTimer;

        public bool isInPlayMode;

        /// <summary>The batter's swing mode, a TapMode name.</summary>
        public string CurrentMode = TapMode.TapSwing.ToString();

        /// <summary>The waits (ms) after a line in each swing mode; no file gives them, so none until set.</summary>
        public uint CommentaryDelayInTapSwing;
        public uint CommentaryDelayInATWM;

        /// <summary>The wait after a line ended: none is pending any more and the game is in play mode.</summary>
        public void GoTo_InPlayMode(ProgressTimer timer, object param)
        {
            currentTimoutTimer = null;
            isInPlayMode = true;
        }
    }
}
