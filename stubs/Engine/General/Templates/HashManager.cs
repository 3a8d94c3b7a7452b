// Stand-in: the engine's hand-over of work to the main thread (the thread of the application's frames).
using System;

namespace Ixtarex.Templates
{
    public static class HashManager
    {
        /// <summary>Runs the work at the start of the application's next frame; at once when no application runs.</summary>
        public static void InvokeOnMainThread(Action action)
        {
            var application = Ixtarex.Engine.GameApplication.Instance;
            if (application != null)
                application.Context.Post(_ => action(), null);
            else
                action();
        }
    }
}
