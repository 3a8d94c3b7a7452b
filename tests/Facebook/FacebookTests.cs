using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Com.Facebook.Devicerequests.Internal;
using Com.Facebook.Internal;
using Com.Facebook.Login;
using Xunit;

namespace Tests.Facebook
{
    /// <summary>The Facebook SDK bindings of 001, through the JNI stand-in.</summary>
    public class FacebookTests
    {
        /// <summary>Keeps what the queue hands over, to run it when the test says.</summary>
        private sealed class HeldExecutor : Java.Lang.Object, Java.Util.Concurrent.IExecutor
        {
            public readonly Queue<Java.Lang.IRunnable> Held = new Queue<Java.Lang.IRunnable>();

            public void Execute(Java.Lang.IRunnable command) { Held.Enqueue(command); }
        }

        [Fact]
        public void WorkQueueRunsItemsWithinItsLimitAndCancelsWaitingOnes()
        {
            var executor = new HeldExecutor();
            var queue = new WorkQueue(2, executor);
            var ran = new List<int>();
            var items = Enumerable.Range(1, 4).Select(n => queue.AddActiveWorkItem(new Java.Lang.Runnable(() => ran.Add(n)))).ToList();
            var front = queue.AddActiveWorkItem(new Java.Lang.Runnable(() => ran.Add(5)), true);

            // Two run at once; the others wait, item 5 at the head.
            Assert.Equal(2, executor.Held.Count);
            Assert.Equal(new[] { true, true, false, false, false }, items.Append(front).Select(i => i.IsRunning));
            Assert.False(items[0].Cancel());
            Assert.True(items[2].Cancel());
            Assert.False(items[2].Cancel());
            items[3].MoveToFront();
            queue.Validate();

            // Each finished item frees a place for the next waiting one.
            executor.Held.Dequeue().Run();
            Assert.Equal(2, executor.Held.Count);
            Assert.True(items[3].IsRunning);
            while (executor.Held.Count > 0)
                executor.Held.Dequeue().Run();
            Assert.Equal(new[] { 1, 2, 4, 5 }, ran);
            Assert.All(items.Append(front), i => Assert.False(i.IsRunning));
            queue.Validate();
        }

        [Fact]
        public void EnumsHoldTheirConstantsAndAudiences()
        {
            Assert.Equal(new[] { "NATIVE_WITH_FALLBACK", "NATIVE_ONLY", "KATANA_ONLY", "WEB_ONLY", "WEB_VIEW_ONLY", "DEVICE_AUTH" },
                LoginBehavior.Values().Select(b => b.ToString()));
            Assert.Same(LoginBehavior.WebOnly, LoginBehavior.ValueOf("WEB_ONLY"));
            Assert.Same(LoginBehavior.DeviceAuth, LoginBehavior.Values()[5]);

            Assert.Equal(new[] { null, "only_me", "friends", "everyone" }, DefaultAudience.Values().Select(a => a.NativeProtocolAudience));
            Assert.Same(DefaultAudience.Friends, DefaultAudience.ValueOf("FRIENDS"));
            Assert.Equal("only_me", DefaultAudience.OnlyMe.NativeProtocolAudience);
            Assert.Throws<ArgumentException>(() => DefaultAudience.ValueOf("friends"));
        }

        [Fact]
        public void DeviceRequestsHelperDescribesTheDeviceAndAdvertises()
        {
            var info = JsonDocument.Parse(DeviceRequestsHelper.DeviceInfo).RootElement;
            Assert.Equal(Environment.MachineName, info.GetProperty("device").GetString());
            Assert.False(string.IsNullOrEmpty(info.GetProperty("model").GetString()));

            Assert.Equal(DeviceRequestsHelper.IsAvailable, DeviceRequestsHelper.StartAdvertisementService("tv-login"));
            Assert.Equal(DeviceRequestsHelper.IsAvailable, Java.Facebook.DeviceRequestsHelper.AdvertisedServices.Contains("tv-login"));
            Assert.False(DeviceRequestsHelper.StartAdvertisementService(new string('x', 64)));
            DeviceRequestsHelper.CleanUpAdvertisementService("tv-login");
            Assert.Empty(Java.Facebook.DeviceRequestsHelper.AdvertisedServices);
        }
    }
}
