using UserInterface;

namespace Game
{
    /// <summary>
    /// The royal (Ballistic Bash Royal) match as its HUD drives it (HUD/HUDBBRoyalMenu): whether the local player bats,
    /// whether a steal may be tried and where, the batting and pause requests of the HUD's controls. The royal match
    /// that answers these requests runs on the server's side of the other version; no such match runs in this build,
    /// so the requests are not answered here.
    /// </summary>
    public partial class MatchDataState
    {
        public static RoyalState MatchStateBR { get; } = new RoyalState();

        /// <summary>Whether the HUD tells the round's time left.</summary>
        public bool TellTime;

        public class RoyalState
        {
            /// <summary>A base a runner could steal (its index in the steal buttons).</summary>
            public class Steal
            {
                public int baseIndex;
            }

            public bool isBatting;

            public bool visible;

            public bool allowSteal;

            public bool HitAnimationFinished = true;

            public Steal PotentialSteal { get; } = new Steal();

            /// <summary>A time left in seconds as m:ss.</summary>
            public string FormatTime(int seconds)
            {
                return MatchData.FormatTime(seconds);
            }

            public void HandleCanBunt()
            {
            }

            public void OnBunt()
            {
            }

            public void OnGenerateRandomChar()
            {
            }

            public void OnSwing(GameBridgeComponent.BatType batType)
            {
            }

            public void OnRunner(GameBridgeComponent.BatType batType)
            {
            }

            public void LoadBatForBatter()
            {
            }

            /// <summary>The runners swap towards a side (1 right, 2 left).</summary>
            public void HandleStealBaseStateChange(int side)
            {
            }

            public void HandlePauseAction()
            {
            }

            public void OnMatchPaused()
            {
            }

            /// <summary>Back to a new match's state.</summary>
            public void Reset()
            {
                isBatting = false;
                visible = false;
                allowSteal = false;
                HitAnimationFinished = true;
                PotentialSteal.baseIndex = 0;
            }
        }
    }
}
