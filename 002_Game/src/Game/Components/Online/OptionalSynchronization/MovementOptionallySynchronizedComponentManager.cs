/*
 * Keeps a registry of movement properties keyed by sync option and tracks which one is active. On
 * the server, each constant update activates the first registered property that can send data and
 * updates its data. On clients, each post update activates any property flagged as synced and runs
 * its AfterNewDataSynced hook. The synchronization notification's Synchonizing event clears those
 * flags. A change of the active property object is reported through OnActivePropertyChangeEvent
 * with the old and new pairs.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Game.Components.Online.OptionalSynchronization
{
    public class MovementOptionallySynchronizedComponentManager : Component
    {
        #region data members
        public Dictionary<MovementSyncOptions, IOptionallySynchronizedMovementProperty> optionalSyncedProperties = new Dictionary<MovementSyncOptions, IOptionallySynchronizedMovementProperty>();

        protected Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty> m_currentActive = null;
        #endregion

        #region properties
        /// <summary>
        /// The getter tries to activate the fall option when nothing is active; it can still return
        /// null if that option was never registered.
        /// </summary>
        public Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty> CurrentActive
        {
            get
            {
                if (m_currentActive == null)
                {
                    SetActiveSyncMode(MovementSyncOptions.CharacterFallOptionalSync);
                }
                return m_currentActive;
            }

            private set
            {
                m_currentActive = value;
            }
        }
        /// <summary>
        /// True on clients, where the active property follows incoming data rather than local
        /// choice.
        /// </summary>
        public bool ManageActive { get { return !this.World.IsServer(); } }
        public Action<Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty>, Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty>> OnActivePropertyChangeEvent { get; set; }
        public Action<Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty>, Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty>> OnPropertySynchronizedEvent { get; set; }
        #endregion

        #region public functions

        /// <summary>
        /// Does nothing if the key is already active. An unregistered key leaves the active pair
        /// unchanged. The event fires only when the property object differs, so the same object
        /// registered under another key is swapped in silently.
        /// </summary>
        public void SetActiveSyncMode(MovementSyncOptions syncModeKey)
        {
            if(m_currentActive != null && m_currentActive.Item1.Equals(syncModeKey))
            {
                return;
            }

            IOptionallySynchronizedMovementProperty comp;
            if (optionalSyncedProperties.TryGetValue(syncModeKey, out comp))
            {
                var oldActive = m_currentActive;
                m_currentActive = new Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty>(syncModeKey, comp);
                if (oldActive == null || !m_currentActive.Item2.Equals(oldActive.Item2))
                {
                    OnActivePropertyChangeEvent?.Invoke(oldActive, m_currentActive);
                }
            }
        }

        /// <summary>
        /// Dictionary.Add throws if a property with the same Key is already registered.
        /// </summary>
        public void RegisterComponent(IOptionallySynchronizedMovementProperty component)
        {
            optionalSyncedProperties.Add(component.Key, component);
        }

        public void UnregisterComponent(MovementSyncOptions key)
        {
            optionalSyncedProperties.Remove(key);
        }

        public void UnregisterAll()
        {
            optionalSyncedProperties.Clear();
        }

        public override void OnPostUpdate()
        {
            base.OnPostUpdate();

            ManageClientSyncComponents();
        }
        /// <summary>
        /// The filter runs lazily, so CanSendData is evaluated again on every enumeration.
        /// </summary>
        public IEnumerable<KeyValuePair<MovementSyncOptions, IOptionallySynchronizedMovementProperty>> GetViableSynchronizationOptions()
        {
            return optionalSyncedProperties.Where(x => x.Value.CanSendData());
        }

        public override void OnConstantUpdate()
        {
            ManageServerSyncComponents();
            
            //Sync current option if we are a server
            if(CurrentActive != null && World.IsServer == true)
            {
                CurrentActive.Item2.UpdateData();
            }
        }

        /// <summary>
        /// "First" follows dictionary enumeration order. The run-option fallback only takes effect
        /// if a property is registered under that key; otherwise the active pair stays as it was.
        /// </summary>
        protected void ManageServerSyncComponents()
        {
            if (World.IsServer == true)
            {
                MovementSyncOptions target = MovementSyncOptions.CharacterRunOptionalSync;
                foreach (var syncComps in optionalSyncedProperties.Values)
                {
                    if (syncComps.CanSendData())
                    {
                        target = syncComps.Key;
                        break;
                    }
                }
                SetActiveSyncMode(target);
            }
        }

        /// <summary>
        /// If the fall option is not registered yet, the CurrentActive getter retries activating it
        /// later.
        /// </summary>
        protected override void OnCreate()
        {
            base.OnCreate();
            World.GetSynchronizationNotification().Synchonizing += Synchonizing;
            SetActiveSyncMode(MovementSyncOptions.CharacterFallOptionalSync);
        }

        /// <summary>
        /// Unsubscribing keeps the notification from calling this handler after the component is
        /// gone.
        /// </summary>
        protected override void OnDestroy()
        {
            World.GetSynchronizationNotification().Synchonizing -= Synchonizing;
            base.OnDestroy();
        }

        #endregion

        #region private functions
        /// <summary>
        /// When several properties were synced in the same pass, each becomes active in turn and
        /// may raise the event; the last one in enumeration order stays active. object.Equals
        /// tolerates a null Item2.
        /// </summary>
        protected void ManageClientSyncComponents()
        {
            //Manage client side components.
            if (!World.IsServer()) {
                foreach (var pair in optionalSyncedProperties)
                {
                    //Loop through objects that were picked up this frame.
                    if (pair.Value.WasSynced)
                    {
                        var prevActive = CurrentActive;
                        CurrentActive = new Tuple<MovementSyncOptions, IOptionallySynchronizedMovementProperty>(pair.Key, pair.Value);
                        //if CurrentActive doesn't exist yet or it exists but it's not the same as previous active
                        if (prevActive == null || !object.Equals(CurrentActive.Item2, prevActive.Item2))
                        {
                            OnActivePropertyChangeEvent?.Invoke(prevActive, CurrentActive);
                        }

                        pair.Value.AfterNewDataSynced();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Clears every flag; a flag is set again only when that property's Value is next assigned.
        /// </summary>
        private void Synchonizing(object sender, EventArgs e)
        {
            foreach(var sser in optionalSyncedProperties)
            {
                sser.Value.WasSynced = false;
            }
        }
    }
}
