using System.Linq;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;

namespace Game
{
    /// <summary>
    /// Game interface for the Crm Manager
    /// </summary>
    [Component("Game Specific/Online/Crm Manager", false)]
    public class GameCrmManager : CrmManager
    {
        /// <summary>
        /// Get the CRM standard data from the profile of the session's user
        /// </summary>
        /// <param name="session">The session to get the CRM data for</param>
        /// <returns>The CRM standard data, or null if there is no profile</returns>
        protected override CrmStandardData GetStandardData(Session session)
        {
            // Null when the session's user has no loaded profile.
            return World.GetProfileComponent(session.FedId)?.CrmStandardData;
        }

        /// <summary>
        /// Every session gets CRM handling.
        /// </summary>
        protected override bool NeedsCrmForSession(Session session) => true;
    }
}
