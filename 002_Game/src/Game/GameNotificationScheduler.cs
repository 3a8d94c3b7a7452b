/*
 * Extends the base scheduler's JSON payload with a UTC ISO 8601 creation time and, when the
 * config's timeout is 0 or more, that timeout as a TTL. GameNotificationComponent reads these keys
 * back to drop expired notifications.
 */
using System;

using IFastAccess     = Ixtarex.Aspects.IFastAccess;

using Math            = System.Math;

using Newtonsoft.Json.Linq;

using Ixtarex.Collections;
using Ixtarex.Engine.Scripting;
using Ixtarex.Util;
using Ixtarex.Module;
using Ixtarex.Engine;
using Ixtarex.Engine.Notifications;

namespace Game
{
    public class GameNotificationScheduler : Scheduler<ScheduleConfig>
    {
        public static readonly string TimeToLive_Key = "pn_ttl";
        public static readonly string CreationDate_Key = "created";

        public GameNotificationScheduler(GameNotificationComponent owner) : base(owner.System)
        {
        }

        protected override JObject MakeJsonPayload(ScheduleConfig cfg)
        {
            var payload = base.MakeJsonPayload(cfg);

            var curTime = DateTime.UtcNow;

            payload[CreationDate_Key] = curTime.ToISO8601();

            // if the Timeout has value except -1, it will be added to the creation date
            if (cfg.Timeout >= 0)
            {
                payload[TimeToLive_Key] = cfg.Timeout;
            }

            return payload;
        }
    }
}
