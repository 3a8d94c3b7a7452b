using System;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// A player's clan, on the clan manager's user object; ClanReloaded tells when it was loaded again.
    /// </summary>
    [Component("Online/Clan", false)]
    public class ClanComponent : UserComponentBase
    {
        public event Action<ClanComponent, Clan> ClanReloaded;
    }
}
