using Ixtarex.Engine;

namespace Game
{
    /// <summary>
    /// Keeps a clan object per player session, with its ClanComponent.
    /// </summary>
    [Component("Online/Clan Manager", false)]
    public class ClanManager : UserManagerComponent
    {
        public ClanManager()
        {
            UserComponentTypes.Add(typeof(ClanComponent));
        }
    }
}
