using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// A component of a user's object under a user manager (profile, CRM, messaging, clan): it acts
    /// for the user whose online session it is given.
    /// </summary>
    public abstract class UserComponentBase : Component
    {
        public Session Session { get; set; }

        /// <summary>The user's fed id: that of the session, else the name of the user's object.</summary>
        public Credential FedId
        {
            get
            {
                if (Session != null && Session.FedId.IsValid)
                    return Session.FedId;
                return GameObject?.Name;
            }
        }

        /// <summary>The manager that keeps the user's object, found on the way up from it.</summary>
        public UserManagerComponent Manager
        {
            get
            {
                for (var go = GameObject?.Parent; go != null; go = go.Parent)
                {
                    var manager = go.GetComponent<UserManagerComponent>();
                    if (manager != null)
                        return manager;
                }
                return null;
            }
        }

        /// <summary>True when the user is the player of this machine.</summary>
        public bool BelongsToLocalPlayer
        {
            get
            {
                var manager = Manager;
                return manager != null && manager.IsLocalUser(FedId);
            }
        }
    }
}
