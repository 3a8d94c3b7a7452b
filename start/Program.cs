// The start: the host's part, as a console program. It does what Android does with the launcher
// activity (creates it, passes the command-line arguments as the "phantomArgs" extra, calls
// OnCreate, later destroys it) and runs the engine's frames until a line "quit" or the end of
// standard input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Ixtarex.Engine;
using XaLaunchANMP;

namespace Start
{
    public static class Program
    {
        /// <summary>Frames that run before the next line of input is taken.</summary>
        private const int FramesPerLine = 30;

        public static int Main(string[] args)
        {
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(XamarinMainActivity).Assembly);

            var activity = new XamarinMainActivity();
            if (args.Length > 0)
                activity.Intent.PutExtra("phantomArgs", string.Join(":", args));
            activity.OnCreate(null);
            Console.WriteLine("[host] modules looked up by the launcher: " + string.Join(", ", LookedUpModules()));
            Console.WriteLine("[host] tracking providers saved: " + string.Join(", ", ApplicationContext.Data.All.Select(kv => kv.Key + "=" + kv.Value)));

            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    lines.Add(line);
                lines.Add("quit");
            }) { IsBackground = true };
            reader.Start();

            var clock = Stopwatch.StartNew();
            long framesSinceLine = 0;
            while (MainLoop.Running)
            {
                if (framesSinceLine >= FramesPerLine && lines.TryTake(out var line))
                {
                    framesSinceLine = 0;
                    if (line.Trim() == "quit")
                    {
                        MainLoop.Quit();
                        break;
                    }
                    Console.WriteLine("[host] unknown command: " + line);
                }
                MainLoop.Frame();
                framesSinceLine++;
                var wait = TimeSpan.FromSeconds(MainLoop.FrameCount * MainLoop.FrameTime) - clock.Elapsed;
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
            }

            activity.Finish();
            return 0;
        }

        /// <summary>The module types whose typeof the launcher's OnCreate takes, and whether each has OnInitialize.</summary>
        private static string[] LookedUpModules()
        {
            var method = typeof(XamarinMainActivity).GetMethod("OnCreate");
            var il = method.GetMethodBody().GetILAsByteArray();
            var found = new System.Collections.Generic.List<Type>();
            for (int i = 0; i + 5 < il.Length; i++)
            {
                // ldtoken <type> followed by call Type.GetTypeFromHandle
                if (il[i] != 0xD0 || il[i + 5] != 0x28)
                    continue;
                int token = BitConverter.ToInt32(il, i + 1);
                if ((token >> 24) != 0x01 && (token >> 24) != 0x02)
                    continue;
                var type = method.Module.ResolveType(token);
                if (type.Name.EndsWith("Dll") && !found.Contains(type))
                    found.Add(type);
            }
            return found.Select(t => t.FullName + (t.GetMethod("OnInitialize") != null ? "" : " (no OnInitialize)")).ToArray();
        }
    }
}
