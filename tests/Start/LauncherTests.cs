using System;
using System.Collections.Generic;
using System.IO;
using Com.Appsflyer;
using Ixtarex.Engine;
using XaLaunchANMP;
using Xunit;

namespace Tests.Start
{
    [Collection("Tracking")] // one DDNA instance: tests that track events run one at a time
    public class LauncherTests : IDisposable
    {
        private readonly XamarinMainActivity activity = new XamarinMainActivity();

        public LauncherTests()
        {
            Native.Register();
            // A start run before in this process may have signed a user in: no customer user id, as on a new device.
            AppsFlyerLib.Instance.SetCustomerIdAndTrack(null, null);
            activity.Intent.PutExtra("phantomArgs", "a:b");
            activity.OnCreate(null);
        }

        public void Dispose()
        {
            MainLoop.Quit();
            activity.Finish();
        }

        [Fact]
        public void OnCreateStartsTheMainLoopAndRegistersAppsFlyer()
        {
            Assert.True(MainLoop.Running);
            Assert.Equal(MainLoop.ModeType.UI, GameApplication.Instance.Mode);
            Assert.Equal(new[] { Path.Combine(MainLoop.Executable, "..", ".."), "a", "b" }, GameApplication.Instance.Args.Args);

            // The AppsFlyer provider registered disabled; enabled (as the handshake's AppsFlyer flag does), it receives
            // the events tracked, their values as Java objects (a long has none); it asked AppsFlyer to hold them until
            // a customer user id is set.
            Assert.Equal("False", ApplicationContext.Data.Get("appsflyer", ""));
            using var output = new Output();
            GenericTrackingProvider.TrackEvent(new GenericTrackingEvent("levelUp", new Dictionary<string, object> { { "level", 3 }, { "big", 5L } }));
            Assert.DoesNotContain(output.Lines, line => line.StartsWith("[appsflyer]"));
            GenericTrackingProvider.EnableTrackingProvider("appsflyer", true);
            GenericTrackingProvider.TrackEvent(new GenericTrackingEvent("levelUp", new Dictionary<string, object> { { "level", 3 }, { "big", 5L } }));
            Assert.Contains("[appsflyer] event levelUp {level=3, big=}, held until a customer user id is set", output.Lines);
        }

        [Fact]
        public void KeyboardListenerReachesInputManager()
        {
            var events = new List<string>();
            var input = GameApplication.Instance.GetSystem<InputManager>();
            input.KeyboardWillShow += (s, e) => events.Add($"show {e.KeyboardX},{e.KeyboardY} {e.KeyboardWidth}x{e.KeyboardHeight}");
            input.KeyboardWillHide += (s, e) => events.Add("hide");

            activity.Window.SetSoftKeyboardHeight(0);   // the first layout only records the height
            activity.Window.SetSoftKeyboardHeight(380);
            activity.Window.SetSoftKeyboardHeight(300); // a change under a fifth of the height is no keyboard
            activity.Window.SetSoftKeyboardHeight(0);

            Assert.Equal(new[] { "show 0,700 1920x380", "hide" }, events);
        }
    }
}
