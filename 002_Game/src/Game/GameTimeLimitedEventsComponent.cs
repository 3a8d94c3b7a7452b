/*
 * Keeps a player's profile list of retrieved PvP seasons in step with the time-limited events the
 * base component receives, and keeps a per-event countdown cache for the local player. On the
 * server, OnStart seeds EventsList from the profile's stored seasons. After that, the received,
 * started and finished handlers feed LivePVPEvent instances into ProcessEventChanges, which first
 * retires finished seasons and then adds or refreshes new ones, telling the league component when
 * a season ends or starts. Every processing pass ends with a remote notification that raises
 * OnEventsProcessed. The handlers are attached in OnStart and detached in OnStop, so they only
 * react between those two calls.
 */
using Game.Analytics;
using Ixtarex.Casper;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.Social;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Game
{
    [Component("Game Specific/MetaGame/Time Limited Events")]
    public class GameTimeLimitedEventsComponent : TimeLimitedEventsComponent
    {
        public static readonly String ON_TIME_LIMITED_EVENTS_CHANGES = "ON_TIME_LIMITED_EVENTS_CHANGES";

        public static readonly String ON_TIME_LIMITED_EVENTS_TIMELEFT = "ON_TIME_LIMITED_EVENTS_TIMELEFT";

        /// <summary>
        /// Next UTC moment the countdown cache may refresh; MinValue lets the first eligible tick
        /// refresh at once.
        /// </summary>
        private DateTime nextTimeleft = DateTime.MinValue;

        private bool timeleftUpdateEnabled = false;

        /// <summary>
        /// Snapshot of one event's timing state, taken on a refresh tick.
        /// </summary>
        private struct TleTick
        {
            public bool inprogress;
            public bool finished;
            public TimeSpan timeleft;
        }

        /// <summary>
        /// Countdown snapshots keyed by event id; a refresh overwrites entries but nothing in this
        /// class removes them.
        /// </summary>
        private Dictionary<string, TleTick> tlesTickEventData = new Dictionary<string, TleTick>();


        public event EventHandler OnEventsProcessed;


        public override void OnStart()
        {
            base.OnStart();
            if (World.IsServer())
            {
                //Load last known state
                PlayerProfileComponent profileComponent = World.GetProfileManager().GetUserComponent<PlayerProfileComponent>(FedId);
                // The null-conditional makes the comparison false when no profile is found, so a
                // missing profile skips seeding.
                if (profileComponent?.RetrievedSeasons.Count > 0)
                {
                    // Restores the stored seasons' events so EventsList has content before fresh
                    // events are processed.
                    this.EventsList = profileComponent.RetrievedSeasons.Select(x => x.SeasonEvent).ToList<TimeLimitedEvent>();
                }
            }

            this.OnEventsReceived += TimeLimitedEventsComponent_OnEventsReceived;
            this.OnEventsStarted += TimeLimitedEventsComponent_OnEventsStarted;
            this.OnEventsFinished += TimeLimitedEventsComponent_OnEventsFinished;

            // When the base is not in the middle of loading, events are already present, so the
            // received handler is run once by hand.
            if (!this.IsLoadingEvents)
            {
                TimeLimitedEventsComponent_OnEventsReceived(this, EventArgs.Empty);
            }
        }


        public override void OnStop()
        {
            base.OnStop();

            this.OnEventsReceived -= TimeLimitedEventsComponent_OnEventsReceived;
            this.OnEventsStarted -= TimeLimitedEventsComponent_OnEventsStarted;
            this.OnEventsFinished -= TimeLimitedEventsComponent_OnEventsFinished;
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            // Only an active component asks for synchronization, so property changes on an
            // inactive one do not start a sync.
            if (Active)
            {
                World.GetSynchronization().RequestSynchronization();
            }
        }


        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            // only if we need that information locally for the player
            if (timeleftUpdateEnabled && BelongsToLocalPlayer && nextTimeleft < DateTime.UtcNow && EventsList != null)
            {
                // if there are pvp events active ..
                if (EventsList.Any(x => x is LivePVPEvent))
                {
                    // Once any PvP event exists, every event is snapshotted, not just the PvP
                    // ones.
                    foreach (TimeLimitedEvent e in EventsList)
                    {
                        tlesTickEventData[e.Id] = new TleTick
                        {
                            timeleft = e.TimeLeft(World),
                            inprogress = e.IsInProgress(World),
                            finished = e.IsFinished(World)
                        };
                    }
                }
                else      // .. we are between seasons or no season available
                {
                    // With no PvP events, one entry is written under the profile's active season
                    // id (an empty id when no profile is found), marked finished with zero time
                    // left.
                    string id = PlayerProfileSceneExtension.GetProfileComponent(World)?.ActiveSeason.Id ?? string.Empty;
                    tlesTickEventData[id] = new TleTick
                    {
                        timeleft = TimeSpan.Zero,
                        inprogress = false,
                        finished = true
                    };
                }
                // Throttles refreshes to once per second; a tick at 12.4 s blocks further
                // refreshes until 13.4 s.
                nextTimeleft = DateTime.UtcNow.AddSeconds(1);
            }
        }


        private void TimeLimitedEventsComponent_OnEventsReceived(object sender, EventArgs e)
        {

            // Reprocesses all current LivePVPEvents rather than only new ones, so a receipt that
            // also ended seasons is reconciled in the same pass.
            if (World.IsServer())
            {
                // just because... there could have been other events as well.
                ProcessEventChanges(GetEvents<LivePVPEvent>());
            }
        }

        private void TimeLimitedEventsComponent_OnEventsFinished(object sender, IEnumerable<TimeLimitedEvent> events)
        {
            // Only a finish batch that contains a PvP event triggers a pass, and that pass gets
            // every current PvP event, because finished seasons are found from the profile in
            // ProcessFinishedEvents.
            if (World.IsServer() && events.Any(x => x is LivePVPEvent))
            {
                ProcessEventChanges(GetEvents<LivePVPEvent>());
            }
        }

        private void TimeLimitedEventsComponent_OnEventsStarted(object sender, IEnumerable<TimeLimitedEvent> newEvents)
        {
            // The PVP season is updated only on server side,
            // when one of the new events is a LivePVPEvent.
            if (World.IsServer())
            {
                // If no new event is a PvP event, processing is skipped, so no processed
                // notification is sent either.
                IEnumerable<LivePVPEvent> pvpEvents = newEvents.Where(x => x is LivePVPEvent).Cast<LivePVPEvent>();
                if (pvpEvents.Any())
                {
                    ProcessEventChanges(pvpEvents);
                }
            }
        }

        [Remote(RemoteAttribute.Permission.Server | RemoteAttribute.Permission.Owner, RemoteAttribute.Permission.Server | RemoteAttribute.Permission.Owner, cached: true)]
        private void SendEventsProcessedNotification()
        {
            // When the context says the call should go out, it is invoked before the local event
            // is raised.
            RemoteCallContext remoteCtx = this.RemoteCall(local: true);
            if (remoteCtx.ShouldInvoke)
            {
                remoteCtx.Invoke();
            }
            OnEventsProcessed?.Invoke(this, new EventArgs());
        }


        protected bool ProcessEventChanges(IEnumerable<LivePVPEvent> newOperations)
        {
            // The finally sends the processed notification even when the profile is missing or
            // processing throws.
            try
            {
                //Retrieve the player profile
                PlayerProfileComponent profile = World.GetProfileManager()
                    .GetUserComponent<PlayerProfileComponent>(FedId);

                if (profile != null)
                {
                    //Check and process the finished seasons from the profile
                    ProcessFinishedEvents(profile);

                    //Update the player's retrieved seasons and events
                    return ProcessNewEvents(profile, newOperations);
                }
                // With no profile there is nothing to update, and false reports that no change was
                // applied.
                return false;
            }
            finally
            {
                SendEventsProcessedNotification();
            }

        }

        protected void ProcessFinishedEvents(PlayerProfileComponent profile)
        {
            // Walks backwards so RemoveAt does not shift entries that have not been visited yet.
            for (int i = profile.RetrievedSeasons.Count - 1; i >= 0; --i)
            {
                SeasonData retrievedSeason = profile.RetrievedSeasons[i];
                // Prefers the freshly received event over the stored copy, so the finish checks
                // use current timing.
                LivePVPEvent eventObj = GetEventById<LivePVPEvent>(retrievedSeason.Id) ?? retrievedSeason.SeasonEvent;
                if (retrievedSeason.IsActive && eventObj.IsFinished(this.World))
                {
                    LeagueComponent leagueComponent = profile.GetComponent<LeagueComponent>();
                    // A finished active season is removed only if the league component accepts the
                    // season end; otherwise it stays active and is checked again on the next pass.
                    // The continue skips the inactive-season check below.
                    if (leagueComponent.OnPVPSeasonEnded(retrievedSeason))
                    {
                        profile.RetrievedSeasons.RemoveAt(i);
                    }
                    continue;
                }
                // An inactive season is dropped as soon as its event is finished.
                if (eventObj.IsFinished(this.World))
                {
                    profile.RetrievedSeasons.RemoveAt(i);
                }
            }
        }

        private bool ProcessNewEvents(PlayerProfileComponent profile,
            IEnumerable<LivePVPEvent> receivedSeasons)
        {
            foreach (LivePVPEvent seasonEvent in receivedSeasons)
            {
                // Matches by event id, and only the first match is considered.
                SeasonData existingSeasonEvent = profile.RetrievedSeasons
                    .FirstOrDefault(x => x.Id == seasonEvent.Id);
                if (existingSeasonEvent != null)
                {
                    // An active season keeps its state and only takes the new event data; an
                    // inactive one is removed here and re-added below, possibly as active.
                    if (existingSeasonEvent.IsActive)
                    {
                        existingSeasonEvent.SeasonEvent = seasonEvent;
                        continue;
                    }
                    else
                    {
                        profile.RetrievedSeasons.Remove(existingSeasonEvent);
                    }
                }

                // Finished events are not added, so an inactive season whose event has finished
                // simply disappears.
                if (!seasonEvent.IsFinished(this.World))
                {
                    // Only one running active season is allowed. If season A is active and in
                    // progress when B arrives in progress, B is stored as inactive. If A was
                    // already removed in ProcessFinishedEvents, B becomes active and the league is
                    // told it started.
                    if (IsValidNewPVPSeason(profile, seasonEvent))
                    {
                        SeasonData newPVPEvent = new SeasonData(seasonEvent);
                        profile.RetrievedSeasons.Add(newPVPEvent);
                        profile.GetComponent<LeagueComponent>().OnPVPSeasonStarted(newPVPEvent);
                    }
                    else
                    {
                        profile.RetrievedSeasons.Add(new SeasonData(seasonEvent, false));
                    }
                }
            }
            // Returns true whenever a profile exists, whatever was changed.
            return true;
        }

        protected override async Task AddPersistentEvents(ICollection<string> eventIds, CancellationToken ct)
        {
            var profile = await World.GetProfileManager()?.GetUserComponentAsync<PlayerProfileComponent>(FedId, ct);
            // Checking cancellation after the await means a cancelled load adds no ids.
            ct.ThrowIfCancellationRequested();

            if (profile != null)
            {
                // The profile's active season id joins the persistent ids only when it is
                // non-empty.
                if(!String.IsNullOrEmpty(profile.ActiveSeason.Id))
                {
                    eventIds.Add(profile.ActiveSeason.Id);
                }
            }
        }

        /// <summary>
        /// Server-only: loads the player's CRM component and re-runs event retrieval with its
        /// config, using the component's own cancellation token.
        /// </summary>
        public async void ForceRefresh()
        {
            if (World.IsServer())
            {
                CRMComponent crmComponent = await World.GetCRM().GetUserComponentAsync<CRMComponent>(FedId, CancellationToken);
                await RetrieveEventsAsync(crmComponent.CrmConfig, CancellationToken);
            }
        }

        /// <summary>
        /// A season qualifies as new only if it is in progress and no stored active season is also
        /// in progress.
        /// </summary>
        private bool IsValidNewPVPSeason(PlayerProfileComponent profile, LivePVPEvent newSeason)
        {
            return newSeason.IsInProgress(this.World) &&
                !profile.RetrievedSeasons.Any(x => x.IsActive && x.SeasonEvent.IsInProgress(this.World));
        }
    }
}
