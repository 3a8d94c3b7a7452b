/*
 * Converts between local and server clock using the offsets kept on the profile. The offset is
 * measured by a round trip in which the client sends its local ticks and the server answers with
 * its own time. While answering, the server also records how far the client's clock is from its
 * UTC time.
 */
using Ixtarex;
using Ixtarex.Engine;
using Ixtarex.Logs;
using Ixtarex.OnlinePlatform;
using Ixtarex.Sequences;
using Ixtarex.Util;
using Game.Base;
using Ixtarex.VSSFramework;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Ixtarex.Templates;

namespace Game
{
    public partial class PlayerProfileComponent
    {

        #region Profile

        /// <summary>
        /// Alias of IsInitialized.
        /// </summary>
        public bool IsLoaded { get { return IsInitialized; } }

        #endregion

        public bool FinishedTutorial { get; set; }

        /// <summary>The profile's version and the game version that saved it, kept in the saved profile (ProfileManagerComponent checks them).</summary>
        public int Version { get; set; } = -1;

        /// <summary>
        /// Saved with the profile next to Version.
        /// </summary>
        public string GameVersion { get; set; }

        #region Server Time
        public DateTime GetLocalTime()
        {
            return GetLocalTime(GetServerTime());
        }

        public DateTime GetLocalTime(DateTime serverTime)
        {
            // Inverse of GetServerTime. For example, with ServerDeltaTime at +5 s, a server time
            // of 10:00:05 maps back to 10:00:00.
            return serverTime - ServerDeltaTime;
        }

        public DateTime GetServerTime()
        {
            return GetServerTime(DateTime.UtcNow);
        }

        public DateTime GetServerTime(DateTime localTime)
        {
            return localTime + ServerDeltaTime;
        }

        /// <summary>
        /// The result is positive while the deadline is ahead on the server clock and negative once
        /// it has passed. With the server at 10:00:05, a deadline of 10:01:00 gives 55 s.
        /// </summary>
        public TimeSpan CheckDeadlineServerTime(DateTime deadline)
        {
            return deadline - GetServerTime();
        }

        [Remote(RemoteAttribute.Permission.Any, RemoteAttribute.Permission.Server, true)]
        private async Task<DateTime> GetTimeOnServerRequest(long ticks, CancellationToken ct)
        {
            RemoteRequestContext request = this.RemoteRequest("GetTimeOnServerRequest");
            if (request.ShouldInvoke)
            {
                return (DateTime)await (Task<object>)request.InvokeAsync(ticks, ct);
            }

            // Runs on the side that answers the request. Only the hour, minute and second parts
            // are kept. For example, a client 26 h 30 m ahead yields 02:30:00.
            DateTime localTime = new DateTime(ticks);
            TimeSpan tempSpan = localTime - DateTime.UtcNow;
            LocalDeltaTime = new TimeSpan(tempSpan.Hours, tempSpan.Minutes, tempSpan.Seconds);
            IsTimeZoneSet = true;

            // The caller subtracts its own DateTime.Now from this value to set ServerDeltaTime.
            return DateTime.Now;
        }
        #endregion
    }
}
