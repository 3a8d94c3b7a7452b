// Stand-in: the engine's main loop. Start builds the application, its client world and level 0;
// the host (start/, or a test) then runs the frames.
using System;
using System.IO;

namespace Ixtarex.Engine
{
    public static partial class MainLoop
    {
        public enum ModeType
        {
            UI,
            Server,
        }

        /// <summary>The engine binary; the data root is two levels above it.</summary>
        public static string Executable
        {
            get { return Path.Combine(AppContext.BaseDirectory, "lib", "engine"); }
        }

        public static bool IsEditor
        {
            get { return false; }
        }

        public static bool Running { get; private set; }

        /// <summary>Frames run so far.</summary>
        public static long FrameCount { get; private set; }

        /// <summary>Seconds a frame lasts.</summary>
        public const double FrameTime = 1.0 / 60.0;

        /// <summary>Builds the application for mode with args; with runLoop, runs frames until Quit.</summary>
        public static void Start(ModeType mode, string[] args, bool runLoop)
        {
            EngineLog.Info("engine", "MainLoop.Start(" + mode + ", [" + string.Join(", ", args) + "])");
            GameApplication.Create(mode, args);
            Running = true;
            while (runLoop && Running)
                Frame();
        }

        /// <summary>Runs one frame of every world and system.</summary>
        public static void Frame()
        {
            if (GameApplication.Instance == null)
                return;
            FrameCount++;
            GameApplication.Instance.Update(FrameTime);
        }

        public static void Quit()
        {
            if (!Running)
                return;
            Running = false;
            GameApplication.Instance?.Shutdown();
            EngineLog.Info("engine", "MainLoop stopped after " + FrameCount + " frames");
        }
    }
}
