// Example: calls each Facebook SDK binding of 001 (WorkQueue, LoginBehavior, DefaultAudience,
// DeviceRequestsHelper) through the JNI stand-in and prints what came back.
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Facebook.Devicerequests.Internal;
using Com.Facebook.Internal;
using Com.Facebook.Login;

namespace FacebookExample
{
    /// <summary>Keeps what the queue hands over, to run it when told.</summary>
    sealed class HeldExecutor : Java.Lang.Object, Java.Util.Concurrent.IExecutor
    {
        /// <summary>
        /// A FIFO held until Main drains it, so nothing the queue hands over runs on its own.
        /// </summary>
        public readonly Queue<Java.Lang.IRunnable> Held = new Queue<Java.Lang.IRunnable>();

        public void Execute(Java.Lang.IRunnable command) { Held.Enqueue(command); }
    }

    static class Program
    {
        static void Main()
        {
            var executor = new HeldExecutor();
            // The first argument is the limit the Facebook SDK's WorkQueue sets on items handed to
            // the executor at once.
            var queue = new WorkQueue(2, executor);
            // ToList runs the five adds here, once; left deferred, every later enumeration of
            // items would add five more. Each lambda captures its own n.
            var items = Enumerable.Range(1, 5).Select(n => queue.AddActiveWorkItem(new Java.Lang.Runnable(() => Console.WriteLine("  item " + n + " ran")))).ToList();
            Console.WriteLine("WorkQueue(2): 5 items added, running: " + string.Join(", ", items.Select(i => i.IsRunning)));
            Console.WriteLine("item 5 Cancel(): " + items[4].Cancel() + ", item 1 Cancel(): " + items[0].Cancel());
            items[3].MoveToFront();
            Console.WriteLine("item 4 moved to the front; the executor runs what it is handed:");
            // Dequeuing until empty keeps working if running an item hands the executor more work,
            // where a foreach would throw on the changed queue.
            while (executor.Held.Count > 0)
                executor.Held.Dequeue().Run();
            queue.Validate();
            Console.WriteLine("after running, running: " + string.Join(", ", items.Select(i => i.IsRunning)));

            Console.WriteLine("LoginBehavior.Values(): " + string.Join(", ", LoginBehavior.Values().Select(b => b.ToString())));
            // ValueOf takes the Java constant name, WEB_ONLY, and == compares its result with the
            // static field.
            Console.WriteLine("LoginBehavior.ValueOf(\"WEB_ONLY\") is WebOnly: " + (LoginBehavior.ValueOf("WEB_ONLY") == LoginBehavior.WebOnly));
            foreach (var audience in DefaultAudience.Values())
                Console.WriteLine("DefaultAudience." + audience + ".NativeProtocolAudience: " + (audience.NativeProtocolAudience ?? "null"));
            Console.WriteLine("DefaultAudience.ValueOf(\"FRIENDS\") is Friends: " + (DefaultAudience.ValueOf("FRIENDS") == DefaultAudience.Friends));

            Console.WriteLine(DeviceRequestsHelper.DeviceInfoParam + ": " + DeviceRequestsHelper.DeviceInfo);
            Console.WriteLine("DeviceRequestsHelper.IsAvailable: " + DeviceRequestsHelper.IsAvailable);
            // Starts and then cleans up the same service type, "example", so the two calls pair.
            Console.WriteLine("StartAdvertisementService(\"example\"): " + DeviceRequestsHelper.StartAdvertisementService("example"));
            DeviceRequestsHelper.CleanUpAdvertisementService("example");
            Console.WriteLine("CleanUpAdvertisementService(\"example\") done");
        }
    }
}
