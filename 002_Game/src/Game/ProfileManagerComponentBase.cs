using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// Keeps the players' profile objects, one per fed id under its manager root; the game's
    /// manager loads them from the storage service.
    /// </summary>
    public abstract class ProfileManagerComponentBase : UserManagerComponent
    {
        /// <summary>The version written in the profiles this build saves.</summary>
        public int ProfileVersion { get; set; }

        /// <summary>The profiles are loaded from storage, not made as the sessions come.</summary>
        protected override bool AddsSessionUsers
        {
            get { return false; }
        }

        /// <summary>Loads what the anti-cheat keeps of the player, on the server, before the profile is used.</summary>
        protected virtual Task LoadAntiCheat(CancellationToken ct, Credential fedId, Session session, GameObject go)
        {
            return Task.CompletedTask;
        }
    }
}
