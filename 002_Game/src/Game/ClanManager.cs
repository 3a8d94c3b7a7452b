using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// Keeps a clan object per player session, with the components the level
    /// lists in UserComponentTypes (its ClanComponent).
    /// </summary>
    [Component("Online/Clan Manager", false)]
    public class ClanManager : UserManagerComponent
    {
    }
}
