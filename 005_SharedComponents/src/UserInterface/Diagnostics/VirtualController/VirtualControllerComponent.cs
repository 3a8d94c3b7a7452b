/*
 * Debug component that logs its visibility at Debug when shown and at Verbose when hidden. Both
 * paths clear the shared OneCoroutine, dropping its pending tasks. On show it then queues a task
 * that sets the coroutine's execution sequence.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.TaskDispatcher;
using Ixtarex.Engine.TaskDispatcher.Coroutines;
using Ixtarex.Logs;

namespace SharedComponents.UserInterface.Diagnostics.VirtualController
{
    [Component("Debug/VirtualController", false)]
    public class VirtualControllerComponent : DebugComponent
    {
        public VirtualControllerComponent()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetVisibility(bool value)
        {
            LogLvl(value ? LogLevel.Debug : LogLevel.Verbose, this, $"HID Visible= {value}");
            if (value)
            {
                l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.Clear();
                l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.EnqueueTaskToBeExecutedOnApplicationThread(delegate
                {
                    // Runs on the application thread and gives OneCoroutine a YieldWaitFrames
                    // sequence with a count of 1 for that same coroutine.
                    l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.SetExecutionSequence(new YieldWaitFrames(l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine, 1));
                });
            }
            else
            {
                l.NG.Engine.TaskDispatcher.SingleCoroutineManager.OneCoroutine.Clear();
            }
        }
    }
}
