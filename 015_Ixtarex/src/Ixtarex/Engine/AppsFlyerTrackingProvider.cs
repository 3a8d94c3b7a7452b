/*
 * Forwards game tracking events and the user id to the AppsFlyer SDK. The constructor sets up the
 * SDK singleton against the activity's application. SendEvent converts each event parameter to a
 * Java boxed value and passes the resulting map along with the event name. AssignUserId hands the
 * id over through SetCustomerIdAndTrack.
 */
using System;
using System.Collections.Generic;

using Ixtarex.Bind;

namespace Ixtarex.Engine
{
    internal class AppsFlyerTrackingProvider : GenericTrackingProvider
    {
        private Com.Ixtarex.Android.MainActivity activity;

        public AppsFlyerTrackingProvider(Com.Ixtarex.Android.MainActivity activity) {
            this.activity = activity;
            // Set before Init and StartTracking so the SDK holds back its tracking until
            // SetCustomerIdAndTrack in AssignUserId supplies the customer id.
            Com.Appsflyer.AppsFlyerLib.Instance.WaitForCustomerUserId(true);
            Com.Appsflyer.AppsFlyerLib.Instance.Init("YOUR_APPSFLYER_DEV_KEY", null);
            Com.Appsflyer.AppsFlyerLib.Instance.StartTracking(activity.Application);
            Enabled = false;
        }

        public override void SendEvent(GenericTrackingEvent evt)
        {
            Dictionary<string, Java.Lang.Object> args = new Dictionary<string, Java.Lang.Object>();
            foreach (KeyValuePair<string, Object> kv in evt.EventParams)
            {
                Java.Lang.Object javaValue = CreateJavaObject(kv.Value);
                args.Add(kv.Key, javaValue);
            }
            Com.Appsflyer.AppsFlyerLib.Instance.TrackEvent(activity.BaseContext, evt.EventName, args);
        }

        protected override void AssignUserId(string userId)
        {
            Com.Appsflyer.AppsFlyerLib.Instance.SetCustomerIdAndTrack(userId, activity.Application);
        }

        protected override string ProviderName { get { return "appsflyer"; } }

        private Java.Lang.Object CreateJavaObject(object value)
        {
            // Matches exact runtime types only, so a boxed long or bool falls through to null;
            // value must not be null, because GetType is called on it.
            if (value.GetType() == typeof(int))
            {
                return new Java.Lang.Integer((int)value);
            }
            else if (value.GetType() == typeof(string))
            {
                return new Java.Lang.String((string)value);
            }
            else if (value.GetType() == typeof(float))
            {
                return new Java.Lang.Float((float)value);
            }
            else if (value.GetType() == typeof(double))
            {
                return new Java.Lang.Double((double)value);
            }
            return null;
        }
    }
}
