/*
 * Loads a player's time-limited events when the CRM configuration arrives, and each frame reports
 * the events whose start or end has been reached. OnStart subscribes to the CRM component on the
 * same object and loads at once if a configuration is already there. RetrieveEventsAsync merges
 * the configured ids with those from AddPersistentEvents, fetches them, builds typed event
 * objects, sorts them and raises OnEventsReceived. OnConstantUpdate then reports newly started and
 * finished events, using the two id sets so each id is reported once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.StandardCrm;
using Ixtarex.Util;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// A player's time-limited events, on the CRM object. When the CRM configuration is set, the
    /// events it names ("events": id, type, priority and the event's template), with those that
    /// AddPersistentEvents adds, are fetched from the social service and made objects of their type;
    /// each frame the events that have started or finished since are told.
    /// </summary>
    [Component("Online/Time Limited Events", false)]
    public class TimeLimitedEventsComponent : UserComponentBase
    {
        /// <summary>
        /// Ids already reported as started; the set is never cleared, so reloading events does not
        /// report an id again.
        /// </summary>
        readonly HashSet<string> started = new HashSet<string>();
        readonly HashSet<string> finished = new HashSet<string>();
        CRMComponent crm;

        public List<TimeLimitedEvent> EventsList { get; set; } = new List<TimeLimitedEvent>();

        public bool IsLoadingEvents { get; private set; }

        public event EventHandler OnEventsReceived;
        public event EventHandler<IEnumerable<TimeLimitedEvent>> OnEventsStarted;
        public event EventHandler<IEnumerable<TimeLimitedEvent>> OnEventsFinished;

        public IEnumerable<T> GetEvents<T>() where T : TimeLimitedEvent
        {
            // A null EventsList (its setter is public) yields an empty result; ToList returns a
            // snapshot of the list.
            return (EventsList ?? new List<TimeLimitedEvent>()).OfType<T>().ToList();
        }

        public T GetEventById<T>(string id) where T : TimeLimitedEvent
        {
            return GetEvents<T>().FirstOrDefault(x => x.Id == id);
        }

        /// <summary>Adds the ids of events to fetch besides those the configuration names.</summary>
        protected virtual Task AddPersistentEvents(ICollection<string> eventIds, CancellationToken ct)
        {
            return Task.CompletedTask;
        }

        public async Task RetrieveEventsAsync(Data crmConfig, CancellationToken ct)
        {
            IsLoadingEvents = true;
            try
            {
                // A null configuration or a missing "events" array gives no entries, and objects
                // without "id" are skipped; duplicate ids make ToDictionary throw.
                var configured = (crmConfig?.Raw["events"] as JArray ?? new JArray()).OfType<JObject>().Where(x => x["id"] != null).ToDictionary(x => (string)x["id"]);
                var ids = new List<string>(configured.Keys);
                await AddPersistentEvents(ids, ct);
                ct.ThrowIfCancellationRequested();

                var events = new List<TimeLimitedEvent>();
                if (ids.Count > 0)
                {
                    // Distinct drops ids that AddPersistentEvents added when the configuration
                    // already had them.
                    var social = await Session.GetService<SocialService>().GetEvents(ids.Distinct(), null, ct);
                    ct.ThrowIfCancellationRequested();
                    foreach (var socialEvent in social)
                    {
                        // An event missing from the configuration has no template, so its type
                        // comes from the service's token, its priority is 0 and its template is an
                        // empty object.
                        configured.TryGetValue((string)socialEvent.Token["id"], out var template);
                        var type = EventType((string)template?["type"] ?? (string)socialEvent.Token["type"]);
                        var created = (TimeLimitedEvent)Activator.CreateInstance(type);
                        // An event whose Initialize returns false is dropped.
                        if (created.Initialize(socialEvent, (int?)template?["priority"] ?? 0, template ?? new JObject()))
                            events.Add(created);
                    }
                }
                // Highest priority comes first, e.g. priorities 0, 5, 2 become 5, 2, 0; the sort
                // is stable, so equal priorities keep the service's order.
                EventsList = events.OrderByDescending(x => x.Priority).ToList();
            }
            finally
            {
                IsLoadingEvents = false;
            }
            // If fetching throws or is cancelled, the finally still clears the flag, but this
            // event is not raised and EventsList keeps its previous value.
            OnEventsReceived?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The event class of that name (a TimeLimitedEvent of the game), else BaseTimeLimitedEvent.</summary>
        static Type EventType(string name)
        {
            // Only the assembly of TimeLimitedEvent is searched, by simple class name, and the
            // first match wins.
            var type = name == null ? null : typeof(TimeLimitedEvent).Assembly.GetTypes().FirstOrDefault(x => x.Name == name && typeof(TimeLimitedEvent).IsAssignableFrom(x));
            return type ?? typeof(BaseTimeLimitedEvent);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Without a CRM component on the same object, events are never loaded automatically.
            crm = GameObject.GetComponent<CRMComponent>();
            if (crm != null)
            {
                crm.CrmDataSet += Crm_CrmDataSet;
                // A configuration loaded before is read at once, as CrmDataSet tells only later ones.
                if (crm.CrmConfig != null)
                    RetrieveEventsAsync(crm.CrmConfig, CancellationToken).FireAndForgetTask();
            }
        }

        public override void OnStop()
        {
            base.OnStop();
            if (crm != null)
                crm.CrmDataSet -= Crm_CrmDataSet;
        }

        void Crm_CrmDataSet(object sender, CRMComponent.CrmDataSetArgs e)
        {
            RetrieveEventsAsync(e.NewData, CancellationToken).FireAndForgetTask();
        }

        public override void OnConstantUpdate()
        {
            base.OnConstantUpdate();
            // Skipped during a load so the events being replaced are not reported.
            if (IsLoadingEvents || EventsList == null)
                return;
            // The && only lets an id reach started.Add once it has started, and Add returns true
            // just once per id.
            var nowStarted = EventsList.Where(x => x.IsStarted(World) && started.Add(x.Id)).ToList();
            if (nowStarted.Count > 0)
                OnEventsStarted?.Invoke(this, nowStarted);
            // An event that starts and finishes in the same frame is reported as started first.
            var nowFinished = EventsList.Where(x => x.IsFinished(World) && finished.Add(x.Id)).ToList();
            if (nowFinished.Count > 0)
                OnEventsFinished?.Invoke(this, nowFinished);
        }
    }
}
