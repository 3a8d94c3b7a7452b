// Stand-in: the engine's anti-cheat manager, a global component (the Connection level places it): it
// keeps the profiles reported to it.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;

namespace Ixtarex.Engine
{
    public class AntiCheatManagerComponent : Component
    {
        public List<(Credential Player, string Comment)> Reported { get; } = new List<(Credential, string)>();

        public Task ReportProfile(CancellationToken ct, Credential player, string comment, object data)
        {
            Reported.Add((player, comment));
            return Task.CompletedTask;
        }
    }

    public static class AntiCheatWorldExtensions
    {
        public static AntiCheatManagerComponent GetAntiCheatManager(this World world)
        {
            return world.GetGlobalComponent<AntiCheatManagerComponent>();
        }
    }
}
