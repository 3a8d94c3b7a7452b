namespace UserInterface.Menus.Training
{
    /// <summary>The price of training an athlete's perk points.</summary>
    public class PriceManager
    {
        /// <summary>The crystals a training point costs.</summary>
        public const int PointPrice = 1;

        public static PriceManager Safe { get; } = new PriceManager();

        /// <summary>The price of the next point for that many assigned points (each point costs the same).</summary>
        public int GetTrainingPrice(int assignedPerkPoints)
        {
            return PointPrice;
        }
    }
}
