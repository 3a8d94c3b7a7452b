using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// Keeps a messaging object per player session, with the components the level
    /// lists in UserComponentTypes (its MessagingSessionComponent).
    /// </summary>
    [Component("Online/Messaging Manager", false)]
    public class MessagingManager : UserManagerComponent
    {
    }
}
