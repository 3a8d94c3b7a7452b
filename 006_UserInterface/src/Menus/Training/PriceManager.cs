namespace UserInterface.Menus.Training
{
    public class PriceManager
    {
        public int GetTrainingPrice(object assignedPerkPoints)
        {
            return default;
        }

        public static UserInterface.Menus.Training.PriceManager Safe { get; set; }
    }
}
