namespace Game
{
    /// <summary>
    /// Event payload carrying one integer amount, passed in as v.
    /// </summary>
    public class GoalsEventArgs
    {
        private int amount;

        public int Amount
        {
            set
            {
            }
        }

        public GoalsEventArgs(int v)
        {
        }
    }
}
