/*
 * Builds an analytics event as a JSON object. Params go into eventData through AddParam. Log
 * stamps a time, nests eventExtra under the extra key and merges in common data. It then sends the
 * compact JSON text and the raw objects to AnalyticsManager. The common data is fetched by
 * UpdateCommonData in the constructor and reused on every Log unless UpdateCommonData is called
 * again.
 */
using Ixtarex.Engine;
using Newtonsoft.Json.Linq;

namespace Game
{
    public class BaseAnalyticEvent
    {
        public JObject eventData { get; protected set; }
        public JObject eventExtra { get; protected set; }

        /// <summary>
        /// Empty in the base class; subclasses override it with the name that Log hands to the log
        /// delegate.
        /// </summary>
        public virtual string GetEventName => "";

        private JObject _commonAnalyticsData;
        private JObject _commonAnalyticsExtra;

        public BaseAnalyticEvent()
        {
            eventData = new JObject();
            eventExtra = new JObject();
            UpdateCommonData();
        }

        public BaseAnalyticEvent(JObject data)
        {
            // The caller's own object becomes eventData, so later params and merges change that
            // same object.
            eventData = data;
            eventExtra = new JObject();
            UpdateCommonData();
        }

        public void Log(bool compact = true)
        {
            // The timer value is multiplied by 1000 before it is written under the game-time key.
            timestamp = Timer.GetCurrentTimestamp() * 1000;

            eventData[AnalyticsManager.k_ParamExtraKey] = eventExtra;

            FinalizeEvent();

            AnalyticsManager.Instance.LogEvent(eventData.ToString(Newtonsoft.Json.Formatting.None));
            AnalyticsManager.Instance.logEventDelegateImpl(GetEventName, eventData, eventExtra);
        }

        public void AddParam(string key, JToken param)
        {
            // JObject.Add throws on an existing key, so a repeated key is overwritten instead and
            // the last value wins.
            if (eventData.ContainsKey(key))
            {
                eventData[key] = param;
            }
            else
            {
                eventData.Add(key, param);
            }
        }

        public void AddParams(JObject extraParams)
        {
            foreach (var param in extraParams)
            {
                AddParam(param.Key, param.Value);
            }
        }

        public long timestamp
        {
            set
            {
                eventData[AnalyticsManager.k_ParamGameTime] = value;
            }
        }

        public void FinalizeEvent()
        {
            // Refetched only when missing, for example when the manager returned null at
            // construction.
            if (_commonAnalyticsData == null)
            {
                _commonAnalyticsData = AnalyticsManager.GetCommonAnalyticsData();
            }

            if (_commonAnalyticsExtra == null)
            {
                _commonAnalyticsExtra = AnalyticsManager.GetCommonAnalyticsExtra();
            }

            // Under JObject.Merge's default settings, a same-named key takes the common value,
            // overriding a param set earlier.
            eventData.Merge(_commonAnalyticsData);
            eventExtra.Merge(_commonAnalyticsExtra);
        }

        public void UpdateCommonData()
        {
            _commonAnalyticsData = AnalyticsManager.GetCommonAnalyticsData();
            _commonAnalyticsExtra = AnalyticsManager.GetCommonAnalyticsExtra();
        }
    }
}
