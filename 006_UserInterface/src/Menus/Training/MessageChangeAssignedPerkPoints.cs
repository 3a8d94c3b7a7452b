namespace UserInterface.Menus.Training
{
    public class MessageChangeAssignedPerkPoints
    {
        public MessageChangeAssignedPerkPoints(object currentItemId, object value1)
        {
        }
    }
}
