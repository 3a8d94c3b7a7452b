using System;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Permanent.Alert
{
    /// <summary>Runs an action once, after a time of the UI ticker.</summary>
    public class TimeoutCoroutine
    {
        public static void Start(int stayTimeMs, Action action)
        {
            var timer = new Timer(stayTimeMs, 1);
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                action();
            };
            timer.Start();
        }
    }
}
