/*
 * Collects per-match online diagnostics: match type and timing, status transitions, errors counted
 * by message, timestamped logs, round-trip times, send and receive counters, host role and focus
 * flags. The matchmaking starters set the type and start time. OnStopMatchmaking and OnFinishMatch
 * stamp an end time and call Summarize to derive duration, match counters and connection state,
 * then Flush passes the serialized string to OnFlush subscribers. OnMatchStatus logs every status
 * and reports to Analytics only while m_needTrack is set.
 */
using Ixtarex.Logs;
using  Ixtarex.Aspects;

using System;
using System.Collections.Generic;
using Ixtarex.Util;

using Newtonsoft.Json;


namespace Game.Debug
{
    internal partial class OnlineStatus
    {
        /// <summary>
        /// Round-trip-time snapshot, written through the m_ setters and read through the internal
        /// fields, which start at zero.
        /// </summary>
        public class RTTData
        {
            internal int maxValue;
            internal int minValue;
            internal int averageValue;
            internal int otherValue;

            internal bool isConnectedValue;

            public int m_max
            {
                set
                {
                    this.maxValue = value;
                }
            }
            public int m_min
            {
                set
                {
                    this.minValue = value;
                }
            }
            public int m_average
            {
                set
                {
                    this.averageValue = value;
                }
            }
            public int m_other
            {
                set
                {
                    this.otherValue = value;
                }
            }
            public bool m_isConnected
            {
                set
                {
                    this.isConnectedValue = value;
                }
            }
        }
        /// <summary>
        /// One recorded event name with the local time at which OnJeevesEventCalled received it.
        /// </summary>
        public class EventData
        {
            public string m_eventName;
            public DateTime m_eventTime;
        }

        public string m_localPlayerID;
        public string m_exitedPlayerID;
        public string m_concedingPlayerID;
        public DateTime m_MatchMakingTime;
        public DateTime m_MatchEndTime;
        public TimeSpan m_MatchMakingDuration;
        public string m_MatchGUID;
        public string m_MatchType;
        public string m_MatchResult;
        public string m_MatchStatus;
        public int m_MatchRound;
        public int m_MatchErrorsCount;
        public int m_pvfMatchCount;
        public int m_pvpMatchCount;
        public bool m_isMatchConnected;
        public string m_hostType;
        /// <summary>
        /// Error and fatal messages keyed by level and text, mapped to the number of times each
        /// occurred.
        /// </summary>
        public Dictionary<string, uint> m_MatchErrors;
        public bool m_isOnline;
        public int m_OfflineCount;
        public List<EventData> m_jeevesEvents;
        public RTTData m_rtt;
        public int m_reliableSendCount;
        public int m_unreliableSendCount;
        public int m_receiveDataCount;
        public bool m_localFocus;
        public bool m_localMinimized;
        public int m_localFocusLostCount;
        public bool m_remoteFocus;
        public bool m_remoteMinimized;
        public int m_remoteFocusLostCount;
        /// <summary>
        /// Receives the serialized status on each Flush; with no subscribers, Flush does nothing.
        /// </summary>
        public event Action<string> OnFlush;
        public event Action OnErrorAdded;
        public List<string> m_logs;
        /// <summary>
        /// Set by AddLog from whether OnErrorAdded has handlers, and cleared by the match-ending
        /// and event hooks.
        /// </summary>
        private bool m_needFlush;
        /// <summary>
        /// Gates the Analytics report at the end of OnMatchStatus; it starts false, and each status
        /// in the switch that touches it clears it.
        /// </summary>
        private bool m_needTrack;

        /// <summary>
        /// Creates the collections and the RTT holder so the recording methods can append without
        /// null checks; the scalar fields keep their defaults.
        /// </summary>
        public OnlineStatus()
        {
            this.m_MatchErrors = new Dictionary<string, uint>();
            this.m_jeevesEvents = new List<EventData>();
            this.m_logs = new List<string>();
            this.m_rtt = new RTTData();
        }

        public void AddLog(LogLevel level, string message)
        {
            // Only levels that compare at or below Error in LogLevel are accepted, and Off is
            // rejected explicitly. Only Fatal and Error go into the error table, but every
            // accepted level is appended to m_logs.
            if (level <= LogLevel.Error)
            {
                if (level != LogLevel.Off)
                {
                    switch (level)
                    {
                        case LogLevel.Fatal:
                        case LogLevel.Error:
                        {
                            // Error with "timeout" gives the key "Level_Error _message_timeout";
                            // repeating that message at that level increments its count instead of
                            // adding a new entry.
                            String key = "Level_" + level + " _message_" + message;
                            if (!this.m_MatchErrors.ContainsKey(key))
                            {
                                m_MatchErrors.Add(key, 1U);
                            }
                            else
                            {
                                ++m_MatchErrors[key];
                            }
                            break;
                        }
                    }
                    // Recomputed for every accepted entry, not only errors: true only while
                    // OnErrorAdded has at least one handler.
                    m_needFlush = this.OnErrorAdded != null && this.OnErrorAdded.GetInvocationList().Length != 0;
                    // Local time as an OLE Automation date with five decimals, so a time of noon
                    // ends in ".50000".
                    string timeStamp = DateTime.Now.ToOADate().ToString("0.00000");
                    this.m_logs.Add(timeStamp + " " + message);
                }
            }
        }

        /// <summary>
        /// Precondition: m_MatchType and m_MatchResult must be non-null, because both are
        /// lowercased directly.
        /// </summary>
        public void Summarize()
        {
            if (this.m_MatchEndTime != null)
            {
                this.m_pvfMatchCount = 0;
                this.m_pvpMatchCount = 0;
                // Duration runs from the matchmaking start to the end time; a start at 10:00:00
                // and an end at 10:03:30 give 3 minutes 30 seconds.
                this.m_MatchMakingDuration = this.m_MatchEndTime.Subtract(this.m_MatchMakingTime);
                // "PvF" lowercases to "pvf", which is not equal to "pvf" only by case, so the
                // case-sensitive test misses it; it contains neither "pvp" nor "pvfloot" and ends
                // in m_pvpMatchCount. Only types that contain "pvfloot" set m_pvfMatchCount.
                if (this.m_MatchType.ToLower().Contains("pvp") || this.m_MatchType == "pvf")
                {
                    this.m_pvpMatchCount = 1;
                }
                else
                {
                    if (this.m_MatchType.ToLower().Contains("pvfloot"))
                        this.m_pvfMatchCount = 1;
                    else
                        this.m_pvpMatchCount = 1;
                }
            }
            // Connected only when the result reads victory or defeat in any letter case, so the
            // "matchmakingstopped" result set by OnStopMatchmaking gives false.
            this.m_isMatchConnected = this.m_MatchResult.ToLower().Equals("victory") || this.m_MatchResult.ToLower().Equals("defeat");
            this.m_MatchErrorsCount = this.m_MatchErrors.Count;
            this.m_logs.Add("PunLog:Summarize");
        }

        public void Flush()
        {
            if (this.OnFlush != null)
            {
                this.OnFlush(this.GetSerializedString());
            }
        }

        /// <summary>
        /// Logs every status, then matches it exactly and case-sensitively. Statuses not listed,
        /// such as those sent by the matchmaking starters, leave both flags unchanged.
        /// </summary>
        public void OnMatchStatus(string status)
        {
            this.m_logs.Add("PunLog:OnMatchStatus:" + status);
            switch (status)
            {
                case "amounthost":
                {
                    break;
                }
                case "becomehost":
                {
                    break;
                }
                case "matchmakingstopped":
                {
                    break;
                }
                case "matchmakingwaiting":
                {
                    this.m_needTrack = false;
                    break;
                }
                case "onconnected":
                {
                    this.m_isMatchConnected = true;
                    this.m_needTrack = false;
                    break;
                }
                case "onleftroom":
                case "reconnecting":
                case "usermatchrejected":
                case "usermatchnotconfirmed":
                {
                    this.m_isMatchConnected = false;
                    this.m_needTrack = false;
                    break;
                }
                case "onJoinedRoom":
                {
                    this.m_isMatchConnected = true;
                    this.m_needTrack = false;
                    break;
                }
            }
            // Reached for every status, but reports only while m_needTrack is still true.
            if (this.m_needTrack)
            {
                Analytics.Event(EventCategory.ONLINESTATUS_EVENT_CATEGORY, status, null, 0, null);
            }
        }

        public void OnJeevesEventCalled(string eventName)
        {
            EventData eventData = new EventData();
            eventData.m_eventName = eventName;
            eventData.m_eventTime = DateTime.Now;
            this.m_jeevesEvents.Add(eventData);
            this.m_needFlush = false;
        }

        public void OnStartPvPMatchMaking(bool isCareer)
        {
            if (isCareer)
            {
                this.m_MatchType = "PvE";
            }
            else
            {
                this.m_MatchType = "PvP";
            }
            this.m_MatchRound = 0;
            // Start time from which Summarize measures the matchmaking duration.
            this.m_MatchMakingTime = DateTime.Now;
            this.OnMatchStatus("onMatchMakingStarted");
        }

        public void OnStartPvFMatchMaking()
        {
            this.m_MatchType = "PvF";
            this.m_MatchRound = 0;
            this.m_MatchMakingTime = DateTime.Now;
            this.OnMatchStatus("onStartPvFMatchMaking");
        }

        public void OnStopMatchmaking()
        {
            // Setting this result before Summarize makes m_isMatchConnected false for a stopped
            // matchmaking.
            this.m_MatchResult = "matchmakingstopped";
            this.m_MatchEndTime = DateTime.Now;
            this.m_needFlush = false;
            this.Summarize();
            this.Flush();
        }

        public void OnErrorRecovery(string message)
        {
            this.m_logs.Add("PunLog:OnErrorRecovery");
            this.m_MatchStatus = "Error_Recovery";
            this.m_needFlush = false;
            // Flushes without calling Summarize, so the derived fields keep their earlier values.
            this.Flush();
        }

        public void OnFinishMatch(string status, string concedingPlayer)
        {
            this.m_logs.Add("PunLog:FinishStatus:" + status);
            this.m_MatchStatus = "done";
            this.m_MatchResult = status;
            if (concedingPlayer != null)
            {
                this.m_concedingPlayerID = concedingPlayer;
            }
            else
            {
                // "-1" records that no player conceded.
                this.m_concedingPlayerID = "-1";
            }
            this.m_MatchEndTime = DateTime.Now;
            this.m_needFlush = false;
            this.Summarize();
            this.Flush();
        }

        /// <summary>
        /// Max and min are compared with stored values that start at zero, so max follows the
        /// highest positive sample and min moves only for negative samples. Average and other both
        /// hold the latest sample; samples 40 then 60 leave max 60, min 0 and average 60.
        /// </summary>
        public void UpdateRTT(int rtt)
        {
            if (this.m_rtt.maxValue < rtt)
            {
                this.m_rtt.m_max = rtt;
            }
            if (this.m_rtt.minValue > rtt)
            {
                this.m_rtt.m_min = rtt;
            }
            this.m_rtt.m_other = rtt;
            this.m_rtt.m_average = rtt;
        }

        public void OnRTTDisconnected()
        {
            this.m_rtt.m_isConnected = false;
        }

        public void OnDataSent(bool isReliable)
        {
            if (isReliable)
            {
                ++this.m_reliableSendCount;
            }
            else
            {
                ++this.m_unreliableSendCount;
            }
        }

        public void OnDataReceived()
        {
            ++this.m_receiveDataCount;
        }

        public void SetIsHost(bool isHost)
        {
            if (isHost)
            {
                this.m_hostType = "host";
            }
            else
            {
                this.m_hostType = "guest";
            }
        }
    }
}
