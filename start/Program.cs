// The start: the host's part, as a console program. It does what Android does with the launcher
// activity (creates it, passes the command-line arguments as the "phantomArgs" extra, calls
// OnCreate, later destroys it), gives the engine its levels (Levels.cs), prints the screen as the
// stand-in renderer sees it, and runs the engine's frames until a line "quit" or the end of
// standard input. A line "tap NAME" taps the place of the visible display object of that instance
// name (or path: NAME.child or NAME.2, a child's place in it), as a finger would; "type TEXT" types
// into the text field that has the focus, as the keyboard would; "drag NAME DX DY" swipes from its place by DX, DY;
// "key NAME" presses and releases the device's key of that InputManager.Key name (e.g. Back);
// "pause" and "resume" pause and resume the activity, as the user leaving the app and coming back does.
// While a text field has the focus the soft keyboard shows, as Android shows it.
using System;
using System.IO;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using FederationStandIn;
using Ixtarex.Engine;
using Ixtarex.Engine.UI.Flash.Display;
using XaLaunchANMP;

namespace Start
{
    public static class Program
    {
        /// <summary>Frames that the screen stays unchanged before the next line of input is taken.</summary>
        private const int FramesPerLine = 30;

        /// <summary>Frames after which the next line is taken even while the screen still moves.</summary>
        private const int MaxFramesPerLine = 600;

        /// <summary>Frames that a tap waits for its name to show, as a user waits for the button (a match's
        /// results come within about two minutes of its start: by then its hazard ring has closed).</summary>
        private const int MaxFramesForName = 10800;

        /// <summary>Pixels of the screen's height that the soft keyboard covers.</summary>
        private const int SoftKeyboardHeight = 380;

        public static int Main(string[] args)
        {
            // The online platform's servers: the federation stand-in, on this machine.
            var federation = FederationServer.StartAsync().GetAwaiter().GetResult();
            // What the platform's operator set up, from the file that FEDERATION_SETUP names (without it, nothing).
            if (Environment.GetEnvironmentVariable("FEDERATION_SETUP") is string setup)
                federation.SetUp(setup);
            var activity = Launch(args, federation.EnvironmentSwitcher);
            Console.WriteLine("[host] modules looked up by the launcher: " + string.Join(", ", LookedUpModules()));
            Console.WriteLine("[host] tracking providers saved: " + string.Join(", ", ApplicationContext.Data.All.Select(kv => kv.Key + "=" + kv.Value)));
            StageRenderer.Output = Console.Out;
            GameApplication.Instance.GetSystem<StageRenderer>();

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
            long lineFrame = 0, takenFrame = 0;
            string waiting = null;
            bool keyboard = false;
            while (MainLoop.Running)
            {
                bool settled = MainLoop.FrameCount - StageRenderer.ChangedAtFrame >= FramesPerLine
                    || MainLoop.FrameCount - lineFrame >= MaxFramesPerLine;
                string line = null;
                if (settled && (waiting != null || lines.TryTake(out line)))
                {
                    if (waiting != null)
                        (line, waiting) = (waiting, null);
                    else
                        takenFrame = MainLoop.FrameCount;
                    StageRenderer.ChangedAtFrame = lineFrame = MainLoop.FrameCount;
                    var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0)
                        continue;
                    if (words[0] == "quit")
                    {
                        MainLoop.Quit();
                        break;
                    }
                    // A name not on screen yet is waited for, as a user waits for the button, up to MaxFramesForName.
                    if (words[0] == "tap" && words.Length > 1 && StageRenderer.Find(words[1].Trim(), out _) == null
                        && MainLoop.FrameCount - takenFrame < MaxFramesForName)
                        waiting = line;
                    else if (words[0] == "tap")
                        Tap(words.Length > 1 ? words[1].Trim() : "");
                    else if (words[0] == "type")
                        Type(words.Length > 1 ? words[1] : "");
                    else if (words[0] == "drag")
                        Drag(words.Length > 1 ? words[1] : "");
                    else if (words[0] == "key")
                        Key(words.Length > 1 ? words[1].Trim() : "");
                    else if (words[0] == "pause")
                        activity.Pause();
                    else if (words[0] == "resume")
                        activity.Resume();
                    else
                        Console.WriteLine("[host] unknown command: " + line);
                }
                MainLoop.Frame();
                // Android shows the soft keyboard while a text field has the focus, and hides it when the focus leaves.
                if (StageRenderer.Stages.ToList().Any(stage => stage.Typing) != keyboard)
                    activity.Window.SetSoftKeyboardHeight((keyboard = !keyboard) ? SoftKeyboardHeight : 0);
                var wait = TimeSpan.FromSeconds(MainLoop.FrameCount * MainLoop.FrameTime) - clock.Elapsed;
                if (wait > TimeSpan.Zero)
                    Thread.Sleep(wait);
            }

            activity.Finish();
            federation.DisposeAsync().AsTask().GetAwaiter().GetResult();
            Directory.Delete(GlfStream.SaveRoot, true);
            return 0;
        }

        /// <summary>What the device does to start the program: the natives and the levels given to the
        /// engine, the launcher created with args as its "phantomArgs" extra and its OnCreate called; the
        /// application then knows the game's client id, as the build would tell it. The device is a new install:
        /// its saves start empty, as the federation stand-in's profiles do.</summary>
        public static XamarinMainActivity Launch(string[] args, string federation)
        {
            GlfStream.SaveRoot = Directory.CreateTempSubdirectory("ixtarex-save-").FullName;
            Ixtarex.NativeStubs.NativeStubs.Register(typeof(XamarinMainActivity).Assembly);
            Levels.Register(federation);
            var activity = new XamarinMainActivity();
            if (args.Length > 0)
                activity.Intent.PutExtra("phantomArgs", string.Join(":", args));
            activity.OnCreate(null);
            activity.Window.SetSoftKeyboardHeight(0); // the window's first layout
            GameApplication.Instance.ClientId = Levels.ClientId;
            return activity;
        }

        /// <summary>A finger tapping the place of the visible display object of a name or path, the one on top (where
        /// the text printed under its path lies, if any: its label): the touch reaches what the stage's hit test finds
        /// there.</summary>
        public static void Tap(string name)
        {
            Stage stage = null;
            DisplayObject reached = null;
            Ixtarex.Engine.UI.Flash.Text.Textfield label = null;
            var target = name.Length > 0 ? StageRenderer.Find(name, out stage, out label) : null;
            if (target != null && stage.Tap(target, out reached, at: label))
                Console.WriteLine("[host] tapped " + name + " (" + target.GetType().Name + ")");
            else if (target != null && (reached == null || (reached as DisplayObjectContainer)?.Contains(target) == true))
                Console.WriteLine("[host] nothing tapped: " + name + " takes no touches");
            else if (target != null)
                Console.WriteLine("[host] the touch at " + name + " went to " + reached.GetType().Name + " " + reached.Name + ", drawn above it");
            else
                Console.WriteLine("[host] nothing tapped" + (name.Length > 0 ? ": no " + name + " on screen" : ": tap needs a name"));
        }

        /// <summary>A finger going down on the place of the visible display object of a name or path, moving by dx, dy
        /// (stage units, "NAME DX DY") over a sixth of a second of frames and lifting: a swipe.</summary>
        public static void Drag(string args)
        {
            var words = args.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Stage stage = null;
            float dx = 0, dy = 0;
            var target = words.Length == 3 && float.TryParse(words[1], out dx) && float.TryParse(words[2], out dy) ? StageRenderer.Find(words[0], out stage) : null;
            if (target == null)
            {
                Console.WriteLine("[host] nothing dragged" + (words.Length == 3 ? ": no " + words[0] + " on screen" : ": drag needs a name and a move"));
                return;
            }
            // From the middle of its hit area (its own, as a label's in a list), else of what it covers.
            var b = target.HitRect.Width > 0 && target.HitRect.Height > 0 ? target.HitRect : target.LocalBounds;
            var from = target.LocalToGlobal(new Vector2(b.X + b.Width / 2, b.Y + b.Height / 2));
            // Where nothing takes the touch (the free stage, as a stick takes it), a place that the missing art's layout puts
            // off the screen is touched at its nearest point on it.
            if (stage.HitTest(from) == null)
                from = new Vector2(Math.Clamp(from.X, 0, Stage.StageWidth), Math.Clamp(from.Y, 0, Stage.StageHeight));
            stage.SendTouch(TouchEventArgs.TouchType.TOUCH_BEGIN, from);
            for (int k = 1; k <= 10; k++)
            {
                MainLoop.Frame();
                stage.SendTouch(TouchEventArgs.TouchType.TOUCH_MOVE, from + new Vector2(dx, dy) * (k / 10f));
            }
            stage.SendTouch(TouchEventArgs.TouchType.TOUCH_END, from + new Vector2(dx, dy));
            Console.WriteLine("[host] dragged " + words[0] + " (" + target.GetType().Name + ") by " + dx + "," + dy);
        }

        /// <summary>The keyboard typing text into the field that has the focus.</summary>
        private static void Type(string text)
        {
            if (StageRenderer.Stages.ToList().Any(stage => stage.Type(text)))
                Console.WriteLine("[host] typed \"" + text + "\"");
            else
                Console.WriteLine("[host] nothing typed: no text field has the focus");
        }

        /// <summary>The device's key of that name going down and up, through the engine's input.</summary>
        private static void Key(string name)
        {
            if (!Enum.TryParse(name, out InputManager.Key key) || !Enum.IsDefined(key))
            {
                Console.WriteLine("[host] no key " + name);
                return;
            }
            var input = GameApplication.Instance.GetSystem<InputManager>();
            input.KeyboardEvent(true, (int)key);
            input.KeyboardEvent(false, (int)key);
            Console.WriteLine("[host] pressed key " + name);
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
