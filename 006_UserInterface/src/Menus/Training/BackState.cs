namespace UserInterface.Menus.Training
{
    public class BackState
    {
        public BackState(TrainingMenu value0, bool value1)
        {
        }
    }
}
