namespace UserInterface.Menus.Training
{
    public class MessageUpdateLineup
    {
        public MessageUpdateLineup(object trainingMenu)
        {
        }
    }
}
