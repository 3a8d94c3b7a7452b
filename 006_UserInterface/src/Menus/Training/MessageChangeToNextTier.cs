namespace UserInterface.Menus.Training
{
    public class MessageChangeToNextTier
    {
        public MessageChangeToNextTier(object currentItemId)
        {
        }
    }
}
