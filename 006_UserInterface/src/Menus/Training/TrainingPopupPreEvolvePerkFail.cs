namespace UserInterface.Menus.Training
{
    public class TrainingPopupPreEvolvePerkFail
    {
        public TrainingPopupPreEvolvePerkFail(object visible, bool value1, bool value2)
        {
        }
    }
}
