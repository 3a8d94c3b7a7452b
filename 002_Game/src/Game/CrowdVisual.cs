/*
 * Plays crowd reactions on the shared crowd renderer in response to game events. The CrowdEvents
 * list fills a name-to-event table. Once Init finds a CrowdRenderer, it subscribes EventCallback,
 * which queues the table entry for each matching game event. OnUpdate plays queued events one at a
 * time in queue order, each only after the match controller's sim time passes its time, and lets
 * each reaction run for the renderer's duration before starting the next. Init runs from OnStart
 * and again whenever a CrowdRenderer is added, and the initialized flag keeps it from subscribing
 * twice.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Game
{
    public class CrowdVisual : Component, IFastAccess
    {
        public class Event
        {
            public string name;
            public float time;
        }

        public List<Event> CrowdEvents
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A null list leaves the current table as it is. Otherwise the table is rebuilt,
                // and Dictionary.Add throws if two events share a name.
                if (value != null)
                {
                    nameToEvents.Clear();
                    foreach (Event evt in value)
                    {
                        nameToEvents.Add(evt.name, evt);
                    }
                }
            }
        }

        List<Event> eventsQueue = new List<Event>();

        bool initialized = false;

        /// <summary>
        /// Seconds left of the current reaction. While it is above zero, no queued event starts.
        /// </summary>
        float excitementTime = 0;

        Dictionary<string, Event> nameToEvents = new Dictionary<string, Event>();

        ClientMatchController cmc;
        Game.Components.Model.CrowdRenderer crowdRenderer;

        private static Dictionary<FastTokenKey, int> __FastAccessMap;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStart()
        {
            MatchBaseVisual matchBaseVisual = Behaviour.GetComponentByKey<MatchBaseVisual>(null);
            ClientMatch clientMatch = matchBaseVisual.Match;
            cmc = clientMatch.MatchController;

            GameServices.AddComponentAddedHandler<Game.Components.Model.CrowdRenderer>(OnCrowdRendererAdded);

            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnStop()
        {
            Deinit();

            GameServices.RemoveComponentAddedHandler<Game.Components.Model.CrowdRenderer>(OnCrowdRendererAdded);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdate()
        {
            // Example: Duration 3 and a 0.5 s frame leave 2.5 and decrease excitement by 0.5. A
            // step past zero clamps to 0 and resets the visual state instead.
            if(excitementTime > 0)
            {
                //Calculate decay of the excitement
                float delta = GameServices.DeltaTime;
                excitementTime -= delta;
                if(excitementTime < 0)
                {
                    excitementTime = 0;
                    crowdRenderer.ActiveComponent.Visual.ResetState((int)Mathf.Round(excitementTime * 60));
                }
                else
                {
                    //Apply the decay
                    crowdRenderer.ActiveComponent.Visual.DecreaseExcitement(delta);
                }

                return;
            }

            if(eventsQueue.Count == 0)
            {
                return;
            }

            // Events are only queued by EventCallback, which Init subscribes in the same call that
            // sets crowdRenderer, so the renderer is set whenever an event is played.
            Event evt = eventsQueue[0];
            float time = cmc.CurrentSimTime;
            // The comparison is strict: an event at 12.0 waits while sim time is 12.0 and plays at
            // 12.1. Only the head is checked, so a later entry never overtakes it.
            if(evt.time < time)
            {
                crowdRenderer.ActiveComponent.Visual.SelectSingleState(evt.name);
                excitementTime = crowdRenderer.ActiveComponent.Visual.Duration;
                eventsQueue.RemoveAt(0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCrowdRendererAdded(Component component, ComponentGroup group)
        {
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init()
        {
            if(initialized)
            {
                return;
            }

            // Without a renderer, Init stays pending; OnCrowdRendererAdded retries when one is
            // added.
            if(GameServices.GetComponentByKey<Game.Components.Model.CrowdRenderer>(null) == null)
            {
                return;
            }

            GameEvent.Event.AddEventListener(Behaviour.gameObject, Game.Constants.ON_OUTCOME_EVALUATED, new GameEvent.EventArgsDelegate(EventCallback), null);
            GameEvent.Event.AddEventListener(Behaviour.gameObject, null, new GameEvent.EventArgsDelegate(EventCallback), null);

            initialized = true;

            crowdRenderer = GameServices.GetComponentByKey<Game.Components.Model.CrowdRenderer>(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Deinit()
        {
            if(!initialized)
            {
                return;
            }

            GameEvent.Event.RemoveEventListener(Behaviour.gameObject, Game.Constants.ON_OUTCOME_EVALUATED, new GameEvent.EventArgsDelegate(EventCallback), null);
            GameEvent.Event.RemoveEventListener(Behaviour.gameObject, null, new GameEvent.EventArgsDelegate(EventCallback), null);

            // Clearing the flag lets a later Init subscribe again. The queue and the renderer
            // reference are kept.
            initialized = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EventCallback(GameEvent gameEvent, SharedObjectId sender, Game.GameEventArgs args)
        {
            // Names not in the table are ignored, and a repeated name is queued again each time it
            // fires.
            if(nameToEvents.ContainsKey(gameEvent.name))
            {
                eventsQueue.Add(nameToEvents[gameEvent.name]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
            FieldAccessMap.SetFastValue(token, level, value);
        }
    }
}
