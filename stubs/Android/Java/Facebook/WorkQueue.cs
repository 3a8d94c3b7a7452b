// Stand-in: the Java class com.facebook.internal.WorkQueue of the Facebook SDK, reached through the JNI stand-in.
// It hands its work items to an executor, no more than maxConcurrent at a time; the others wait in order.
// Members keep their Java names, by which JNI finds them.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Runtime;
using Java.Lang;
using Java.Util.Concurrent;

namespace Java.Facebook
{
    [Register("com/facebook/internal/WorkQueue")]
    public class WorkQueue
    {
        public const int DEFAULT_MAX_CONCURRENT = 8;

        readonly object gate = new object();
        readonly int maxConcurrent;
        readonly IExecutor executor;
        readonly List<WorkNode> pending = new List<WorkNode>();
        readonly List<WorkNode> running = new List<WorkNode>();

        public WorkQueue() : this(DEFAULT_MAX_CONCURRENT) { }

        public WorkQueue(int maxConcurrent) : this(maxConcurrent, new ThreadPoolExecutor()) { }

        public WorkQueue(int maxConcurrent, IExecutor executor)
        {
            this.maxConcurrent = maxConcurrent;
            this.executor = executor;
        }

        public WorkItem addActiveWorkItem(IRunnable callback)
        {
            return addActiveWorkItem(callback, false);
        }

        public WorkItem addActiveWorkItem(IRunnable callback, bool addToFront)
        {
            var node = new WorkNode(this, callback);
            lock (gate)
                pending.Insert(addToFront ? 0 : pending.Count, node);
            StartItems();
            return node;
        }

        /// <summary>Checks that the queue's lists agree with the state of their items.</summary>
        public void validate()
        {
            lock (gate) {
                if (running.Count > maxConcurrent)
                    throw new InvalidOperationException("More running items than maxConcurrent: " + running.Count);
                if (running.Exists(n => !n.started) || pending.Exists(n => n.started))
                    throw new InvalidOperationException("A work item is in the wrong list");
            }
        }

        /// <summary>Hands waiting items to the executor while fewer than maxConcurrent run.</summary>
        void StartItems()
        {
            while (true) {
                WorkNode next;
                lock (gate) {
                    if (running.Count >= maxConcurrent || pending.Count == 0)
                        return;
                    next = pending[0];
                    pending.RemoveAt(0);
                    next.started = true;
                    running.Add(next);
                }
                executor.Execute(next);
            }
        }

        void Finish(WorkNode node)
        {
            lock (gate) {
                running.Remove(node);
                node.started = false;
            }
            StartItems();
        }

        [Register("com/facebook/internal/WorkQueue$WorkItem")]
        public interface WorkItem
        {
            bool isRunning();
            bool cancel();
            void moveToFront();
        }

        /// <summary>One work item; the executor runs it as a Runnable, which then frees its place in the queue.</summary>
        [Register("com/facebook/internal/WorkQueue$WorkNode")]
        public class WorkNode : Lang.Object, WorkItem, IRunnable
        {
            readonly WorkQueue queue;
            readonly IRunnable callback;
            internal bool started;

            internal WorkNode(WorkQueue queue, IRunnable callback)
            {
                this.queue = queue;
                this.callback = callback;
            }

            public bool isRunning()
            {
                lock (queue.gate)
                    return started;
            }

            /// <summary>Takes a waiting item out of the queue; one that has started cannot be cancelled.</summary>
            public bool cancel()
            {
                lock (queue.gate)
                    return queue.pending.Remove(this);
            }

            public void moveToFront()
            {
                lock (queue.gate)
                    if (queue.pending.Remove(this))
                        queue.pending.Insert(0, this);
            }

            public void Run()
            {
                try {
                    callback.Run();
                } finally {
                    queue.Finish(this);
                }
            }
        }

        /// <summary>The executor of a queue made without one: the process's thread pool.</summary>
        sealed class ThreadPoolExecutor : Lang.Object, IExecutor
        {
            public void Execute(IRunnable command)
            {
                ThreadPool.QueueUserWorkItem(_ => command.Run());
            }
        }
    }
}
