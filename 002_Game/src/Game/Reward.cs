namespace Game
{
    /// <summary>
    /// An item and its quantity, as the CRM and the live events give them.
    /// </summary>
    public class Reward
    {
        public string Item { get; set; }
        public int Quantity { get; set; }
    }
}
