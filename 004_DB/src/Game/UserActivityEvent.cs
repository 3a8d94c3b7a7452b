/*
 * Analytics event tracking a play session through one reused instance. Start, Pause, Resume and
 * Stop each overwrite the action param and call Log, which re-stamps the time and re-merges common
 * data. Pause and Stop first push the time since session start to AnalyticsManager, except in the
 * first daily session. Start and Resume reset the last-update stamp.
 */
using System;
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Game
{
    public class UserActivityEvent : BaseAnalyticEvent
    {
        public override string GetEventName => AnalyticsManager.k_EventUserActivity;
        public bool FirstDailySession { get; private set; }

        private DateTime lastSessionDurationUpdate;

        public UserActivityEvent(bool isFirstSession) : base()
        {
            FirstDailySession = isFirstSession;
        }

        /// <summary>
        /// FirstDailySession keeps its default of false here, so Pause and Stop always update the
        /// session time.
        /// </summary>
        public UserActivityEvent(JObject data) : base(data)
        {
        }

        public void StartUserActivityEvent()
        {
            // AddParam overwrites the action key, so each call replaces the previous action while
            // the other params stay in place.
            AddParam(AnalyticsManager.k_ParamActionUserActivityEvent, AnalyticsManager.k_ParamActionUserActivityStart);
            Log();
            lastSessionDurationUpdate = DateTime.UtcNow;
        }

        public void PauseUserActivityEvent()
        {
            if (!FirstDailySession)
            {
                UpdateSessionDuration();
            }

            AddParam(AnalyticsManager.k_ParamActionUserActivityEvent, AnalyticsManager.k_ParamActionUserActivityPause);
            Log();
        }

        public void UpdateSessionDuration()
        {
            TimeSpan elapsed = DateTime.UtcNow - lastSessionDurationUpdate;
            // Time since session start, which already covers the time since the last update. For
            // example, 10 minutes since start and 2 since the last update give 10 minutes.
            TimeSpan currentSessionTime = DateTime.Now - AnalyticsManager.sessionStartTime;
            AnalyticsManager.Instance.SetSessionTimeSum (currentSessionTime);
            // Restamped so the next update measures from this moment.
            lastSessionDurationUpdate = DateTime.UtcNow;
        }

        public void ResumeUserActivityEvent()
        {
            AddParam(AnalyticsManager.k_ParamActionUserActivityEvent, AnalyticsManager.k_ParamActionUserActivityResume);
            Log();
            lastSessionDurationUpdate = DateTime.UtcNow;
        }

        public void StopUserActivityEvent()
        {
            if (!FirstDailySession)
            {
                UpdateSessionDuration();
            }

            AddParam(AnalyticsManager.k_ParamActionUserActivityEvent, AnalyticsManager.k_ParamActionUserActivityStop);
            Log();
        }
    }
}
