/*
 * Moment subclass tied to one GameEvent, with a write-only link to a following EventMoment and a
 * public list of candidate templates; OnProcessGameEvent takes the (GameEvent, sender, args)
 * parameters of a game-event handler.
 */
using System.Collections.Generic;
using Game.Sim;
using Ixtarex.Vine;
using Ixtarex.Vine.Util;
using Newtonsoft.Json.Linq;

namespace Game
{
    public class EventMoment : Moment
    {
        private EventMoment m_nextEventMoment;

        public EventMoment NextEventMoment
        {
            set => m_nextEventMoment = value;
        }

        public GameEvent TriggerOnGameEvent { get; private set; }
        public List<MomentTemplate> momentTemplatesAvailable;

        private MomentConfigEventDriven m_momentConfig;
        private const char DELIMITER = ':';

        public void OnProcessGameEvent(GameEvent gameEvent, SharedObjectId sender, Game.GameEventArgs args)
        {
        }
    }
}
