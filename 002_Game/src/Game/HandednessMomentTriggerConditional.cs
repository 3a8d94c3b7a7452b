/*
 * Holds the handedness value that a moment trigger is checked against.
 */
namespace Game
{
    [System.Serializable]
    public class HandednessMomentTriggerConditional : MomentConditionalCheck
    {
        private Handedness m_handedness;

        public Handedness Handedness
        {
            set
            {
                m_handedness = value;
            }
        }
    }
}
