/*
 * Forwards tracking events to the Facebook App Events logger. A logger bound to the activity's
 * context is created once in the constructor. SendEvent copies each event parameter into an
 * Android Bundle and logs it under the event name. AssignUserId sets the user id through a static
 * property of the logger class rather than on this instance.
 */
using System;
using System.Collections.Generic;

using Ixtarex.Bind;

namespace Ixtarex.Engine
{
    internal class FacebookTrackingProvider : GenericTrackingProvider
    {
        private Com.Facebook.Appevents.AppEventsLogger facebookTrackigLogger;

        public FacebookTrackingProvider(Com.Ixtarex.Android.MainActivity activity) {
            facebookTrackigLogger = Com.Facebook.Appevents.AppEventsLogger.NewLogger(activity.BaseContext);
        }

        public override void SendEvent(GenericTrackingEvent evt)
        {
            Android.OS.Bundle args = new Android.OS.Bundle();
            foreach (KeyValuePair<string, Object> kv in evt.EventParams)
            {
                AddBundleArgument(args, kv.Key, kv.Value);
            }
            this.facebookTrackigLogger.LogEvent(evt.EventName, args);
        }

        protected override void AssignUserId(string userId)
        {
            Com.Facebook.Appevents.AppEventsLogger.UserID = userId;
        }

        protected override string ProviderName { get { return "facebook"; } }


        private void AddBundleArgument(Android.OS.Bundle bundle, string name, object value)
        {
            // Compares exact runtime types: int, string, float, double and bool are written, and
            // any other type is skipped without error; value must not be null, because GetType is
            // called on it.
            if (value.GetType() == typeof(int))
            {
                bundle.PutInt(name, (int)value);
            }
            else if (value.GetType() == typeof(string))
            {
                bundle.PutString(name, (string)value);
            }
            else if (value.GetType() == typeof(float))
            {
                bundle.PutFloat(name, (float)value);
            }
            else if (value.GetType() == typeof(double))
            {
                bundle.PutDouble(name, (double)value);
            }
            else if (value.GetType() == typeof(bool))
            {
                bundle.PutBoolean(name, (bool)value);
            }
        }
    }
}
