/*
 * Pairs a threshold value with whether it was reached; the parameterless constructor leaves 0 and
 * false.
 */
namespace Game
{
    public partial class MilestoneData
    {
        public int value;
        public bool isReached;

        public MilestoneData()
        {
        }

        public MilestoneData(int value, bool isReached)
        {
            this.value = value;
            this.isReached = isReached;
        }
    }
}
