// Stand-in: the engine's anti-cheat manager, a global component of a world where one is placed
// (none is, here): it keeps the profiles reported to it.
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
