// Stand-in: the engine's application events in the form older engine code listens to them (one static Listener
// per event: focus gained/lost, resumed, minimized) and its statistics data-collection consent switch
// (Statistician). The host's activity raises the events through MainLoop.OnPause and OnResume, which also
// raise the worlds' own (World.RaiseAppResumed); the consent is what the player last chose (off until set).
using System;
using System.Linq;

namespace Ixtarex.Engine
{
    public static class FocusGainedEvent
    {
        public static event Action Listener;

        public static void Raise() { Listener?.Invoke(); }
    }

    public static class FocusLostEvent
    {
        public static event Action Listener;

        public static void Raise() { Listener?.Invoke(); }
    }

    public static class AppResumedEvent
    {
        public static event Action Listener;

        public static void Raise() { Listener?.Invoke(); }
    }

    public static class AppMinimizedEvent
    {
        public static event Action Listener;

        public static void Raise() { Listener?.Invoke(); }
    }

    public static partial class MainLoop
    {
        /// <summary>The activity paused: the application loses the focus and goes to the background.</summary>
        public static void OnPause()
        {
            FocusLostEvent.Raise();
            AppMinimizedEvent.Raise();
        }

        /// <summary>The activity resumed: the application is back in the foreground, with the focus, in each world shown.</summary>
        public static void OnResume()
        {
            AppResumedEvent.Raise();
            FocusGainedEvent.Raise();
            foreach (var world in GameApplication.Instance?.Worlds.Where(w => !w.Headless).ToList() ?? new System.Collections.Generic.List<World>())
                world.RaiseAppResumed();
        }
    }

    public static class Statistician
    {
        /// <summary>Raised with the new consent each time it is set.</summary>
        public static class EnableDataCollectionEvent
        {
            public static event Action<bool> Listener;

            internal static void Raise(bool enabled) { Listener?.Invoke(enabled); }
        }

        public static bool DataCollectionEnabled { get; private set; }

        public static void EnableDataCollection(bool enabled)
        {
            DataCollectionEnabled = enabled;
            EnableDataCollectionEvent.Raise(enabled);
        }
    }
}
