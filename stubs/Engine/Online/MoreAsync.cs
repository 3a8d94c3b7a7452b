// Stand-in: the engine's task helpers (Ixtarex.Util): shared runs of one task, cancellation and timeouts.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Ixtarex.Util
{
    /// <summary>One run of a task that callers asking at the same time share; with keepResult, a
    /// successful result is handed to every later caller too.</summary>
    public class SharedTask<T>
    {
        private readonly object sync = new object();
        private readonly bool keepResult;
        private Task<T> task;

        public SharedTask(bool keepResult = false)
        {
            this.keepResult = keepResult;
        }

        public Task<T> RunTask(Func<Task<T>> start)
        {
            lock (sync)
            {
                if (task == null || (task.IsCompleted && !(keepResult && task.Status == TaskStatus.RanToCompletion)))
                    task = start();
                return task;
            }
        }
    }

    public static class MoreAsync
    {
        /// <summary>Cancels the source and puts a fresh one in its place.</summary>
        public static void CancelAndRenew(ref CancellationTokenSource source)
        {
            Interlocked.Exchange(ref source, new CancellationTokenSource())?.Cancel();
        }

        public static void CancelAndDispose(ref CancellationTokenSource source)
        {
            var old = Interlocked.Exchange(ref source, null);
            if (old != null)
            {
                old.Cancel();
                old.Dispose();
            }
        }

        /// <summary>Lets the task run on; a failure other than a cancellation is logged.</summary>
        public static void FireAndForget(this Task task)
        {
            task.FireAndForgetTask();
        }

        public static void FireAndForgetTask(this Task task)
        {
            task.ContinueWith(t => Log.Error("Task failed", t.Exception.GetBaseException()), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>Waits for the task until the token is cancelled; then throws, or gives the default value.</summary>
        public static async Task<T> WithCancellation<T>(this Task<T> task, bool throwOnCancel = true, CancellationToken cancellationToken = default(CancellationToken))
        {
            try
            {
                return await task.WaitAsync(cancellationToken);
            }
            catch (OperationCanceledException) when (!throwOnCancel && cancellationToken.IsCancellationRequested)
            {
                return default(T);
            }
        }
    }

    /// <summary>A timeout in milliseconds; a negative one never ends.</summary>
    public struct AsyncTimeout
    {
        public readonly int Milliseconds;

        public AsyncTimeout(int milliseconds)
        {
            Milliseconds = milliseconds;
        }

        public static implicit operator TimeSpan(AsyncTimeout timeout)
        {
            return timeout.Milliseconds < 0 ? Timeout.InfiniteTimeSpan : TimeSpan.FromMilliseconds(timeout.Milliseconds);
        }
    }

    public static class SuperActivator
    {
        /// <summary>Creates the type through the constructor that takes the arguments, or else its
        /// parameterless one, public or not.</summary>
        public static object CreateInstance(Type type, params object[] args)
        {
            var ctor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(c =>
            {
                var parameters = c.GetParameters();
                return parameters.Length == args.Length && parameters.Zip(args, (p, a) => a == null ? !p.ParameterType.IsValueType : p.ParameterType.IsInstanceOfType(a)).All(ok => ok);
            });
            return ctor != null ? ctor.Invoke(args) : Activator.CreateInstance(type, true);
        }
    }

    public static partial class MoreReflection
    {
        public static string GetCaller([CallerMemberName] string memberName = "")
        {
            return memberName;
        }
    }

    public static class MoreString
    {
        /// <summary>The string cut to at most length characters.</summary>
        public static string Truncate(this string value, int length)
        {
            return value == null || value.Length <= length ? value : value.Substring(0, length);
        }

        /// <summary>The string with each of the characters replaced by replacement.</summary>
        public static string Replace(this string value, char[] characters, char replacement)
        {
            foreach (char c in characters)
                value = value.Replace(c, replacement);
            return value;
        }
    }

    /// <summary>Keeps a member out of the engine's serialization.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class SerializeIgnoreAttribute : Attribute
    {
    }
}

namespace Ixtarex.Collections
{
    /// <summary>A set kept in the order of its items.</summary>
    public class SortedSet<T> : System.Collections.Generic.SortedSet<T>
    {
    }
}
