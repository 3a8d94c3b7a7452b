/*
 * Starts the main loop in UI mode for each test and quits it afterwards. It checks that
 * InputManager passes keyboard events to hooks from the highest priority down, stops at the first
 * hook that returns true, and skips hooks that have been disposed.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Engine;
using Xunit;

namespace Tests.Engine
{
    public class InputTests : IDisposable
    {
        public InputTests()
        {
            MainLoop.Start(MainLoop.ModeType.UI, new string[0], false);
        }

        public void Dispose()
        {
            MainLoop.Quit();
        }

        [Fact]
        public void AKeyReachesTheHooksHighestPriorityFirstUntilOneProcessesItAndNoneOnceUnhooked()
        {
            var seen = new List<string>();
            var input = GameApplication.Instance.GetSystem<InputManager>();
            // The hooks have priorities 25, 100 and 50. Only the high hook returns true, so while
            // it is hooked the other two never run.
            var low = new InputManager.InputHook(e => { seen.Add("low " + ((KeyboardEvent)e).eventType); return false; }, 25, null);
            var high = new InputManager.InputHook(e => { seen.Add("high"); return true; }, 100, null);
            var middle = new InputManager.InputHook(e => { seen.Add("middle"); return false; }, 50, null);

            input.KeyboardEvent(true, (int)InputManager.Key.Back);
            high.Dispose();
            middle.Dispose();
            // Only the low hook is left, so the release reaches it. After it is disposed, the
            // final press reaches no hook at all.
            input.KeyboardEvent(false, (int)InputManager.Key.Back);
            low.Dispose();
            input.KeyboardEvent(true, (int)InputManager.Key.Back);

            Assert.Equal(new[] { "high", "low Key_Released" }, seen);
        }
    }
}
