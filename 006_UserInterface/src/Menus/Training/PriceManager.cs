namespace UserInterface.Menus.Training
{
    public class PriceManager
    {
        public int GetTrainingPrice(object assignedPerkPoints)
        {
            return default;
        }

        public static PriceManager Safe { get; set; }
    }
}
