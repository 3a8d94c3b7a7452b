using System;
using System.Collections.Generic;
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
        public void BindingsReachTheJavaSideAndBringItsAnswersBack()
        {
            // A work item goes to the Java queue, which hands it to the executor given from C#.
            var executor = new HeldExecutor();
            var queue = new WorkQueue(1, executor);
            var ran = new List<int>();
            var item = queue.AddActiveWorkItem(new Java.Lang.Runnable(() => ran.Add(1)));
            Assert.True(item.IsRunning);
            executor.Held.Dequeue().Run();
            Assert.Equal(new[] { 1 }, ran);
            Assert.False(item.IsRunning);

            // Java enum constants come back as the bound objects, with their fields.
            Assert.Same(LoginBehavior.WebOnly, LoginBehavior.ValueOf("WEB_ONLY"));
            Assert.Equal("only_me", DefaultAudience.OnlyMe.NativeProtocolAudience);
        }
    }
}
