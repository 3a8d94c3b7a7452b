/*
 * Runs three drill controllers together: one fielding drill for the central-depth athletes, one
 * for the out-depth athletes, and one pitching drill for the pitcher and catcher. All of them come
 * from the at-bat team's fielding depth chart. BeginDrill gives each drill the stadium ball and
 * its athletes, then makes the field's closest athlete blink a recommendation. UpdateDrill passes
 * the frame time on to each drill, and EndDrill stops each drill. BeginDrill has to run first,
 * because each drill's Update and EndDrill use the ball and athletes that Simulate stored.
 */
using Ixtarex;
using Ixtarex.Engine;
using UserInterface;
using static Game.ClientMatchController;

namespace Game
{
    public class AthletesDrillController
    {
        protected FieldingDrillController m_InFieldersDrill = new FieldingDrillController();
        protected FieldingDrillController m_OutFieldersDrill = new FieldingDrillController();
        protected PitchingDrillController m_PitchingDrill = new PitchingDrillController();

        public void BeginDrill(ClientMatchController matchController)
        {
            if (m_InFieldersDrill != null)
                m_InFieldersDrill.Simulate(matchController.Stadium.Ball, matchController.Stadium.AtBatTeam.FieldingDepthChart.CentralDepth);

            if (m_OutFieldersDrill != null)
                m_OutFieldersDrill.Simulate(matchController.Stadium.Ball, matchController.Stadium.AtBatTeam.FieldingDepthChart.OutDepth);

            if (m_PitchingDrill != null)
                m_PitchingDrill.Simulate(matchController.Stadium.Ball, 
                    matchController.Stadium.AtBatTeam.FieldingDepthChart.Pitcher, 
                    matchController.Stadium.AtBatTeam.FieldingDepthChart.Catcher);

            // The recommendation blink runs after the drills start, and is skipped when the field
            // reports no athlete.
            FieldElement m_TargetedAthlete = matchController.Stadium.Field.ClosestAthleteToStrategy;
            if (m_TargetedAthlete != null)
            {
                m_TargetedAthlete.BlinkPlayerRecommendation();
            }
        }

        /// <summary>
        /// Called once per frame after BeginDrill. Each drill moves its own step machine forward by
        /// dt.
        /// </summary>
        public void UpdateDrill(float dt)
        {
            if (m_InFieldersDrill != null)
                m_InFieldersDrill.Update(dt);

            if (m_OutFieldersDrill != null)
                m_OutFieldersDrill.Update(dt);

            if (m_PitchingDrill != null)
                m_PitchingDrill.Update(dt);
        }

        public void EndDrill()
        {
            if (m_InFieldersDrill != null)
                m_InFieldersDrill.EndDrill();

            if (m_OutFieldersDrill != null)
                m_OutFieldersDrill.EndDrill();

            if (m_PitchingDrill != null)
                m_PitchingDrill.EndDrill();
        }
    }
}
