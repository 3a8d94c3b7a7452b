// Stand-in: the tracking SDKs that the launcher's providers call (AppsFlyer, Facebook app events).
// They write each event they receive to standard error (the device's log); nothing leaves the machine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Appsflyer
{
    public class AppsFlyerLib
    {
        public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

        bool WaitingForCustomerUserId;
        string CustomerUserId;

        public void WaitForCustomerUserId(bool wait)
        {
            WaitingForCustomerUserId = wait;
        }

        /// <summary>
        /// Both arguments are ignored here, whereas the SDK keeps the dev key and calls the
        /// listener with conversion data.
        /// </summary>
        public void Init(string devKey, object conversionListener)
        {
        }

        public void StartTracking(Android.App.Application application)
        {
            Console.WriteLine("[appsflyer] tracking started for " + application.PackageName + (WaitingForCustomerUserId ? ", held until a customer user id is set" : ""));
        }

        public void TrackEvent(Android.Content.Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
            // Nothing is queued here: held only tags the log line, and SetCustomerIdAndTrack
            // replays nothing, unlike the SDK, which sends waiting events once the id arrives.
            bool held = WaitingForCustomerUserId && CustomerUserId == null;
            Console.Error.WriteLine("[appsflyer] event " + eventName + " {" + string.Join(", ", eventValues.Select(v => v.Key + "=" + v.Value)) + "}" + (held ? ", held until a customer user id is set" : ""));
        }

        public void SetCustomerIdAndTrack(string id, Android.App.Application application)
        {
            CustomerUserId = id;
            Console.Error.WriteLine("[appsflyer] customer user id " + id + (WaitingForCustomerUserId ? ", the held events sent" : ""));
        }
    }
}

namespace Com.Facebook.Appevents
{
    public class AppEventsLogger
    {
        public static string UserID { get; set; }

        public Android.Content.Context Context { get; private set; }

        public static AppEventsLogger NewLogger(Android.Content.Context context)
        {
            return new AppEventsLogger { Context = context };
        }

        public void LogEvent(string eventName, Android.OS.Bundle parameters)
        {
            Console.Error.WriteLine("[facebook] app event " + eventName + " {" + string.Join(", ", parameters.Values.Select(v => v.Key + "=" + v.Value)) + "}");
        }
    }
}

namespace Ixtarex.DeltaDNA
{
    /// <summary>Module marker of the native DeltaDNA analytics binding; declares no members.</summary>
    public class NativeDeltaDNADll
    {
    }
}
