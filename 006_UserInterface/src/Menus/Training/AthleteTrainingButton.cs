namespace UserInterface.Menus.Training
{
    public class AthleteTrainingButton
    {
        public AthleteTrainingButton(object trainingList)
        {
        }
    }
}
