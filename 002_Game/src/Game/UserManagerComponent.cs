using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.Util;

namespace Game
{
    /// <summary>
    /// Keeps one object per user (named by the user's fed id) under its manager root, with the
    /// user's components. Credential.Me names the local player: LocalFedId when it is set, else the
    /// only user there is. A user comes with the session: on a server once the user's profile is
    /// loaded (with the session of the user's connection), elsewhere when the world's user is signed
    /// in; a server drops the user with its connection.
    /// </summary>
    public abstract class UserManagerComponent : Component
    {
        GameObject usersRoot;
        readonly List<Func<bool>> waiting = new List<Func<bool>>();

        /// <summary>The local player's fed id in this world, when known.</summary>
        public Credential LocalFedId { get; set; }

        /// <summary>The types of the components that each new user object gets.</summary>
        public List<Type> UserComponentTypes { get; set; } = new List<Type>();

        /// <summary>Whether users come with the sessions (the profile manager loads its own).</summary>
        protected virtual bool AddsSessionUsers
        {
            get { return true; }
        }

        protected virtual GameObject ManagerRoot
        {
            get { return usersRoot ?? (usersRoot = GameObject.GetChildByName("Users", false) ?? GameObject.AddGameObject("Users")); }
        }

        public IEnumerable<GameObject> UserGameObjects
        {
            get { return ManagerRoot.Children; }
        }

        public bool IsLocalUser(Credential fedId)
        {
            var local = Resolve(Credential.Me);
            return fedId.IsValid && local == fedId;
        }

        protected Credential Resolve(Credential fedId)
        {
            if (fedId != Credential.Me && fedId.FormattedCredential != null)
                return fedId;
            if (LocalFedId.IsValid)
                return LocalFedId;
            var users = ManagerRoot.Children;
            return users.Count == 1 ? (Credential)users[0].Name : default(Credential);
        }

        public GameObject GetUserGameObject(Credential fedId)
        {
            var resolved = Resolve(fedId);
            return resolved.FormattedCredential == null ? null : ManagerRoot.GetChildByName(resolved.FormattedCredential, false);
        }

        public T GetUserComponent<T>() where T : class
        {
            return GetUserComponent<T>(Credential.Me);
        }

        public T GetUserComponent<T>(Credential fedId) where T : class
        {
            var go = GetUserGameObject(fedId);
            return go?.GetComponent<T>() ?? go?.AllComponents.OfType<T>().FirstOrDefault();
        }

        public Task<T> GetUserComponentAsync<T>(CancellationToken ct) where T : class
        {
            return GetUserComponentAsync<T>(Credential.Me, ct);
        }

        /// <summary>The user's component, once the user's object has it.</summary>
        public Task<T> GetUserComponentAsync<T>(Credential fedId, CancellationToken ct) where T : class
        {
            var found = GetUserComponent<T>(fedId);
            if (found != null)
                return Task.FromResult(found);
            var tcs = new TaskCompletionSource<T>();
            var registration = ct.Register(() => tcs.TrySetCanceled(ct));
            waiting.Add(() =>
            {
                if (tcs.Task.IsCompleted)
                    return true;
                var component = GetUserComponent<T>(fedId);
                if (component == null)
                    return false;
                registration.Dispose();
                tcs.TrySetResult(component);
                return true;
            });
            return tcs.Task;
        }

        /// <summary>Adds the object of the session's user, with its components, or gives the one there is.</summary>
        public GameObject AddUser(Session session)
        {
            var go = ManagerRoot.GetChildByName(session.FedId.FormattedCredential, false);
            if (go != null)
                return go;
            go = ManagerRoot.AddGameObject(session.FedId.FormattedCredential);
            foreach (var type in UserComponentTypes)
                go.AddComponent(type);
            foreach (var component in go.AllComponents.OfType<UserComponentBase>())
                component.Session = session;
            OnUserAdded(go, session);
            return go;
        }

        public void RemoveUser(Credential fedId)
        {
            var go = GetUserGameObject(fedId);
            if (go == null)
                return;
            OnUserRemoving(go);
            go.Destroy();
        }

        /// <summary>Adds the user of a session that came.</summary>
        protected virtual void AddSessionUser(Session session)
        {
            AddUser(session);
        }

        public override void OnStart()
        {
            base.OnStart();
            if (!AddsSessionUsers)
                return;
            if (World.IsServer())
            {
                World.AddHandler<ProfileComponent.ProfileEventArgs>(ProfileComponent.ProfileLoaded, OnProfileLoaded);
                if (World.GetServer() != null)
                    World.GetServer().ConnectionClosed += OnConnectionClosed;
            }
            else if (World.GetAuthentication() is AuthenticationComponent authentication)
            {
                authentication.OpenSessionSucceded += OnSessionOpened;
                if (authentication.Session != null)
                    AddSessionUser(authentication.Session);
            }
        }

        public override void OnStop()
        {
            if (AddsSessionUsers && World.IsServer())
            {
                World.RemoveHandler<ProfileComponent.ProfileEventArgs>(ProfileComponent.ProfileLoaded, OnProfileLoaded);
                if (World.GetServer() != null)
                    World.GetServer().ConnectionClosed -= OnConnectionClosed;
            }
            else if (AddsSessionUsers && World.GetAuthentication() is AuthenticationComponent authentication)
                authentication.OpenSessionSucceded -= OnSessionOpened;
            base.OnStop();
        }

        void OnProfileLoaded(IRoutedEventNode sender, ProfileComponent.ProfileEventArgs e)
        {
            var session = World.GetServer()?.Connections.FirstOrDefault(x => x.FedId == e.Profile.FedId)?.Session;
            if (session != null)
                AddSessionUser(session);
        }

        void OnSessionOpened(AuthenticationComponent authentication, Session session)
        {
            AddSessionUser(session);
        }

        void OnConnectionClosed(object sender, Connection connection)
        {
            if (connection.FedId.IsValid)
                RemoveUser(connection.FedId);
        }

        protected virtual void OnUserAdded(GameObject user, Session session)
        {
        }

        protected virtual void OnUserRemoving(GameObject user)
        {
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
            if (waiting.Count > 0)
                waiting.RemoveAll(x => x());
        }
    }
}
