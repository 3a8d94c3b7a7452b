// Stand-in: the engine's blocking wait on a task. The engine keeps working while it waits: work
// posted to the application's and the current frame context runs (the task may wait for it); its
// failure is not rethrown.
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
                while (!task.Wait(1))
                {
                    GameApplication.Instance?.Context.RunPosted();
                    (System.Threading.SynchronizationContext.Current as FrameSynchronizationContext)?.RunPosted();
                }
            }
            catch (AggregateException)
            {
            }
        }
    }
}
