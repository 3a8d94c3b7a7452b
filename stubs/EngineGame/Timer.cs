// Stand-in: the engine Flash Timer's static delayed call (Timer.Start(seconds, handler, param), FTUEMenu), handed on
// to Casper's ProgressTimer (milliseconds); it names 010's ProgressTimer, so it is built with the parts.
using System;
using Ixtarex.Casper.Utility;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public static class TimerDelayedCall
    {
        extension(Timer)
        {
            public static ProgressTimer Start(float seconds, Action<ProgressTimer, object> completeHandler, object param)
            {
                return ProgressTimer.Start((uint)(seconds * 1000), new ProgressTimer.TimerDelegate(completeHandler), param: param);
            }
        }
    }
}
