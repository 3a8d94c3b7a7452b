/*
 * Holds the stadium name that a moment trigger is compared against.
 */
namespace Game
{
    [System.Serializable]
    public class StadiumNameMomentTriggerConditional : MomentConditionalCheck
    {
        private string m_stadiumName = default;

        public string StadiumName
        {
            set
            {
                m_stadiumName = value;
            }
        }
    }
}
