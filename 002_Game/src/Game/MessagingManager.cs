using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// Keeps a messaging object per player session, with its MessagingSessionComponent.
    /// </summary>
    [Component("Online/Messaging Manager", false)]
    public class MessagingManager : UserManagerComponent
    {
        public MessagingManager()
        {
            UserComponentTypes.Add(typeof(MessagingSessionComponent));
        }
    }
}
