using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.Util;

namespace Game
{
    /// <summary>
    /// Keeps a CRM object per player session (a CRMComponent and the other CRM user components that
    /// the level lists in UserComponentTypes). When
    /// one is added, CRMLoaded is raised on the world and its configuration is loaded from the
    /// configuration service; CRMUnloaded is raised when it goes.
    /// </summary>
    [Component("Online/Crm Manager", false)]
    public class CrmManager : UserManagerComponent
    {
        public class CRMEventArgs : RoutedEventArgs
        {
            public CRMEventArgs(CRMComponent crm)
            {
                Crm = crm;
            }

            public CRMComponent Crm { get; }
        }

        public static readonly RoutedEvent<CRMEventArgs> CRMLoaded = new RoutedEvent<CRMEventArgs>(RoutingStrategy.Direct);
        public static readonly RoutedEvent<CRMEventArgs> CRMUnloaded = new RoutedEvent<CRMEventArgs>(RoutingStrategy.Direct);

        protected virtual CrmStandardData GetStandardData(Session session)
        {
            return null;
        }

        protected virtual bool NeedsCrmForSession(Session session)
        {
            return true;
        }

        /// <summary>The standard data of the session's player, for the CRM's conditions.</summary>
        public CrmStandardData StandardDataFor(Session session)
        {
            return session == null ? null : GetStandardData(session);
        }

        /// <summary>Adds the CRM of the session's player, when the session needs one.</summary>
        public GameObject AddCrm(Session session)
        {
            return NeedsCrmForSession(session) ? AddUser(session) : null;
        }

        protected override void AddSessionUser(Session session)
        {
            AddCrm(session);
        }

        protected override void OnUserAdded(GameObject user, Session session)
        {
            var crm = user.GetComponent<CRMComponent>();
            if (crm == null)
                return;
            World.RaiseEvent(CRMLoaded, new CRMEventArgs(crm));
            crm.RefreshCrmConfig(crm.CancellationToken).FireAndForgetTask();
        }

        protected override void OnUserRemoving(GameObject user)
        {
            var crm = user.GetComponent<CRMComponent>();
            if (crm != null)
                World.RaiseEvent(CRMUnloaded, new CRMEventArgs(crm));
        }
    }
}
