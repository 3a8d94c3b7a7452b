using System;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// An event of the social service that runs from Start to End (server time), with its priority
    /// and the CRM template it was configured with.
    /// </summary>
    [Serializable]
    public class TimeLimitedEvent
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Revision { get; set; }
        public string SemName { get; set; }
        public string LeaderboardId { get; set; }
        public int Priority { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        /// <summary>Reads the social event (id, name, start, end, leaderboard, revision); false without an id.</summary>
        public virtual bool Initialize(SocialEvent e, int priority, JObject template)
        {
            var token = e.Token;
            Id = (string)token["id"];
            Name = (string)token["name"];
            Start = (DateTime?)token["start"] ?? DateTime.MinValue;
            End = (DateTime?)token["end"] ?? DateTime.MaxValue;
            LeaderboardId = (string)token["leaderboard"];
            Revision = (int?)token["revision"] ?? 0;
            SemName = (string)template?["sem_name"];
            Priority = priority;
            return !string.IsNullOrEmpty(Id);
        }

        public bool IsStarted(World world)
        {
            return world.GetServerNow() >= Start;
        }

        public bool IsFinished(World world)
        {
            return world.GetServerNow() >= End;
        }

        public bool IsInProgress(World world)
        {
            return IsStarted(world) && !IsFinished(world);
        }

        /// <summary>Time to the start before it, to the end while it runs, zero once finished.</summary>
        public TimeSpan TimeLeft(World world)
        {
            var now = world.GetServerNow();
            if (now < Start)
                return Start - now;
            return now < End ? End - now : TimeSpan.Zero;
        }
    }
}
