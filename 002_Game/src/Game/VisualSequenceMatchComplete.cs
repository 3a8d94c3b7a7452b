/*
 * Ends a match. OnEnter calls OnMatchComplete on the client match controller reached through the
 * MatchController service. Update defers to the base.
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
    public class VisualSequenceMatchComplete : VisualSequence
    {
        public override VisualSequenceType SequenceType => VisualSequenceType.MatchComplete;

        /// <summary>
        /// Builds a new list on every access from the offensive and defensive visuals of the player
        /// team.
        /// </summary>
        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get
            {
                var playingAthletes = new List<AthleteVisual>();
                var matchController = AppManager.Service<MatchController>();
                var playerTeam = matchController.ClientMatchController.PlayerTeam;

                //it is assumed that this sequence is uninterrupted from enter to exit, therefore no athletes will be removed during the sequence, for either team
                playingAthletes.AddRange(playerTeam.OffensiveGroup.AthleteVisuals);
                playingAthletes.AddRange(playerTeam.DefensiveGroup.AthleteVisuals);

                return playingAthletes;
            }
        }

        public override void OnEnter(IGameState state)
        {
            var matchController = AppManager.Service<MatchController>();

            matchController.ClientMatchController.OnMatchComplete();

         }

        public override void OnExit(IGameState state)
        {
           }

        public override void Update(IGameState state, float dt)
        {
            base.Update(state, dt);
        }
    }
}
