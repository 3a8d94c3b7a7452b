/*
 * Holds which match outcomes, seen from the local team, let a moment trigger.
 */
namespace Game
{
    [System.Serializable]
    public class LocalTeamResulMomentTriggerConditional : MomentConditionalCheck
    {
        /// <summary>
        /// All three flags start false, so no outcome is accepted until at least one is set.
        /// </summary>
        private bool m_acceptWin = default;
        private bool m_acceptLoss = default;
        private bool m_acceptDraw = default;
        public bool AcceptLocalTeamWin
        {
            set
            {
                m_acceptWin = value;
            }
        }

        /// <summary>
        /// A remote team win is a loss for the local team, which is why this setter writes
        /// m_acceptLoss.
        /// </summary>
        public bool AcceptRemoteTeamWin
        {
            set
            {
                m_acceptLoss = value;
            }
        }

        public bool AcceptDraw
        {
            set
            {
                m_acceptDraw = value;
            }
        }
    }
}
