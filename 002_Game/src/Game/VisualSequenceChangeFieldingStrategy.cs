/*
 * Moves fielders to the positions of their team's current fielding strategy while a
 * strategy-change popup is shown. OnEnter sets the popup type and a callback that shows the
 * strategy message, collects the fielders that can follow field splines, and then lets
 * VisualSequenceGeneric push the popup. Each Update sends every collected fielder along its spot's
 * spline exactly once, removing it from the list, and advances the message box. Update replaces
 * the base method without calling it, so the base moment-complete check does not run here.
 */
using DB;
using Ixtarex.Engine.Logging;
using System.Collections.Generic;

namespace Game
{
    public class VisualSequenceChangeFieldingStrategy : VisualSequenceGeneric
    {
        List<AthleteVisual> m_movingAthletes;

        float m_transitionTimer;
        float m_transitionDuration;
        #region IGameStateHandler Implementation

        public override void OnEnter(IGameState state)
        {
            // Both the popup type and the callback must be set before base.OnEnter, because that
            // call pushes the popup using these two fields.
            m_uiStateType = GameUIStateType.FieldingStrategyChange;

            // show ui
            // callback
            m_callbackOnInvoke = (
                    (object invoker, object ret) =>
                    {
                        //show ui
                        var uiState = state.UserInterface;
                        var uiView = uiState.View;
                        uiView.ShowMessageImg("#STRATEGYCALLED#");
                    }
                );

            // state.Data must be a ClientMatchController in OnEnter and in Update.
            var matchController = state.Data as ClientMatchController;
            var fieldingTeam = matchController.PlayerTeam.FieldingTeam;

            //add relevant athletes
            m_movingAthletes = new List<AthleteVisual>();
            // The list is created just above and filled here, so base.OnEnter and later Updates
            // see the complete set.
            AddAthletesForStrategy(fieldingTeam, fieldingTeam.FieldingStrategy);

            base.OnEnter(state);

            // never finish - server decides
        }

        public override void OnExit(IGameState state)
        {
        }

        public override void Update(IGameState state, float dt)
        {
            var matchController = state.Data as ClientMatchController;
            var fieldingTeam = matchController.PlayerTeam.FieldingTeam;
            int agentCount = fieldingTeam.Athletes.Count;

            //update athletes

            for (int i = 0; i < agentCount; ++i)
            {
                var athlete = fieldingTeam.Athletes[i];
                var visual = athlete.Visual;

                // Only fielders collected on entry that have not yet been moved pass this test.
                bool canMove = visual != null && m_movingAthletes.Contains(visual);
                if (canMove)
                {
                    //update spline talk

                    FieldingSpot fieldingSpot = fieldingTeam.FieldingStrategy.FieldingSpots[athlete.FieldingSpotId];
                    
                    // The spot is looked up by the athlete's FieldingSpotId. Speed is 1 when the
                    // spot's spline is also its chase spline, and 2 otherwise.
                    float chaseSpeed = (fieldingSpot.SplineName == fieldingSpot.ChaseSplineName) ? 1f : 2f;
                    matchController.FieldingGroup.HandleFieldersSplineTravel(visual, fieldingSpot.SplineName, chaseSpeed);

                    // update once, then remove
                    m_movingAthletes.Remove(visual);
                }
            }

            var uiState = state.UserInterface;
            var uiView = uiState.View;
            uiView.UpdateMessageBoxInfo(dt);
        }

        protected void AddAthletesForStrategy(ClientTeam team, FieldingStrategy strategy)
        {
            var fieldingSpots = strategy.FieldingSpots;
            List<Agent> fieldingAthletes = team.Athletes;

            // With no athlete list, nothing is added and the sequence moves no one.
            if (fieldingAthletes == null)
                return;

            int agentCount = fieldingAthletes.Count;

            for (int i = 0; i < agentCount; ++i)
            {
                var athlete = fieldingAthletes[i];
                var visual = athlete.Visual;

                //is positionable by splines
                if (visual != null && visual.CanHandleFieldSpline)
                {
                    m_movingAthletes.Add(visual);
                }
            }
        }

        #endregion

        #region VisualSequence methods [1]

        /// <summary>
        /// Returns the shrinking live list, so after the first Update it holds only fielders not
        /// yet moved.
        /// </summary>
        protected override List<AthleteVisual> AthletesInvolvedInSequence
        {
            get { return m_movingAthletes; }
        }
        #endregion
    }
}
