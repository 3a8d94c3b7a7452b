/*
 * Holds day and month offsets; SetCheatTime takes both as optional arguments that default to zero.
 */
using Ixtarex.Engine;

namespace Game
{
    public partial class CheatTime
    {
        public int daysToAdd;
        public int monthsToAdd;

        public void SetCheatTime(int days = 0, int months = 0)
        {
        }

        public void Reset()
        {
        }
    }
}
