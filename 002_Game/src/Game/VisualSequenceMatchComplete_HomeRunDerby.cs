/*
 * Match-complete sequence for Home Run Derby. It reports the same MatchComplete type and the same
 * athlete list as the regular version, but OnEnter does not call OnMatchComplete. Update defers to
 * the base. A failed leaderboard request goes on to ShowResults with no entries.
 */
using DB;
using System.Collections.Generic;
using SharedComponents;
using Com.Ixtarex.Platform;
using UI.JSONUtils;
using UserInterface;
using Core.Logging;
using UI.PlatformUtils;

namespace Game
{
    public class VisualSequenceMatchComplete_HomeRunDerby : VisualSequence
    {
        public override VisualSequenceType SequenceType => VisualSequenceType.MatchComplete;

        /// <summary>
        /// Builds a new list on every access, with the offensive visuals first and then the
        /// defensive visuals.
        /// </summary>
        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get
            {
                var playingAthletes = new List<AthleteVisual>();
                var matchController = AppManager.Service<MatchController>();
                var playerTeam = matchController.ClientMatchController.PlayerTeam;

                playingAthletes.AddRange(playerTeam.OffensiveGroup.AthleteVisuals);
                playingAthletes.AddRange(playerTeam.DefensiveGroup.AthleteVisuals);

                return playingAthletes;
            }
        }

        public override void OnEnter(IGameState state)
        {
        }

        public override void OnExit(IGameState state)
        {
          }

        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);
        }

        //--------------------------------------------------------------------------
        protected void OnRankUpdate(string json)
        {
          }

        //--------------------------------------------------------------------------
        protected void OnFriendsLeaderboard(string json)
        {
        }

        /// <summary>
        /// The json is not used. Passing null means ShowResults must accept a null list as meaning
        /// no friend entries.
        /// </summary>
        protected void OnLeaderboardScoresFailed(string json)
        {
            ShowResults(null);
        }

        protected void ShowResults(List<LeaderBoardEntry> FreindsList)
        {
          }

        protected void StopListentingForLeaderboardScores()
        {
        }
    }
}
