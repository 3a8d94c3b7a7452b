// Stand-in: the engine's blocking wait on a task. The engine would keep working while it waits;
// here it waits for the task to end (its failure is not rethrown).
using System;
using System.Threading.Tasks;

namespace Ixtarex.Engine
{
    [Flags]
    public enum WaitAndWorkOptions
    {
        None = 0,
        AllowReentrancy = 1,
        SkipDispatch = 2,
    }

    public static class WaitAndWorkExtensions
    {
        public static void WaitAndWork(this Task task, WaitAndWorkOptions options)
        {
            try
            {
                task.Wait();
            }
            catch (AggregateException)
            {
            }
        }
    }
}
