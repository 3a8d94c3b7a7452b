// Stand-in: the engine's renderer of the Flash UI (built with the parts: it names Casper's Menu). It
// draws nothing; when the screen changes it prints what would be seen: each stage's root, each visible
// menu by its class name, and the visible text fields with their text (by their instance names from
// the menu or root down), and the soft keyboard over it as the engine's input manager learns of it. It also
// finds what the host's touches name: the visible display object of an instance name, the one drawn on top.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace Ixtarex.Engine
{
    public class StageRenderer : ISystem
    {
        private string _shown = string.Empty;
        private static bool _moving;

        /// <summary>Where the screen is printed; null prints nothing (the host sets it).</summary>
        public static TextWriter Output { get; set; }

        /// <summary>The frame at which the printed screen last changed or a menu on it was still moving
        /// in or out (the host may set it).</summary>
        public static long ChangedAtFrame { get; set; }

        /// <summary>The stages on screen: those of the active Flash components of the worlds shown.</summary>
        public static IEnumerable<Stage> Stages
        {
            get
            {
                return (GameApplication.Instance?.Worlds ?? new List<World>())
                    .Where(w => !w.Headless)
                    .SelectMany(w => w.EnumerateActiveComponents<SWFComponent>())
                    .Select(c => c.Stage);
            }
        }

        /// <summary>The screen as text, one line a root, menu or text field.</summary>
        public static string Screen()
        {
            _moving = false;
            var text = new StringBuilder();
            foreach (var stage in Stages)
                foreach (var root in stage.Children.Where(c => c.Visible))
                {
                    text.AppendLine(root.GetType().Name);
                    Write(text, root, "  ", "");
                }
            return text.ToString();
        }

        private static void Write(StringBuilder text, DisplayObject o, string indent, string path)
        {
            foreach (var child in (o as DisplayObjectContainer)?.Children.ToList() ?? new List<DisplayObject>())
            {
                // Hidden, or faded out all the way: not drawn.
                if (!child.Visible || child.Alpha <= 0)
                    continue;
                var name = string.IsNullOrEmpty(child.Name) ? path : (path.Length > 0 ? path + "." : "") + child.Name;
                if (child is Ixtarex.Casper.Navigation.Menu menu)
                {
                    _moving |= menu.MenuStack?.Busy == true;
                    text.AppendLine(indent + child.GetType().Name);
                    Write(text, child, indent + "  ", "");
                }
                else if (child is Textfield field)
                {
                    if (field.Text.Length > 0)
                        text.AppendLine(indent + (name.Length > 0 ? name + ": " : "") + "\"" + field.Text.Replace("\n", "\\n") + "\"");
                }
                else
                    Write(text, child, indent, name);
            }
        }

        /// <summary>The visible object of instance name that is drawn on top, with its stage, or null.</summary>
        public static DisplayObject Find(string name, out Stage stage)
        {
            stage = null;
            DisplayObject found = null;
            foreach (var s in Stages)
            {
                var hit = Find(s, name);
                if (hit != null)
                {
                    found = hit;
                    stage = s;
                }
            }
            return found;
        }

        private static DisplayObject Find(DisplayObject o, string name)
        {
            if (!o.Visible || o.Alpha <= 0)
                return null;
            DisplayObject found = o.Name == name && !(o is Stage) ? o : null;
            foreach (var child in (o as DisplayObjectContainer)?.Children.ToList() ?? new List<DisplayObject>())
                found = Find(child, name) ?? found;
            return found;
        }

        void ISystem.OnCreate()
        {
            var input = GameApplication.Instance.GetSystem<InputManager>();
            input.KeyboardWillShow += (sender, e) => Output?.WriteLine("[screen] soft keyboard " + e.KeyboardWidth + "x" + e.KeyboardHeight + " at " + e.KeyboardX + "," + e.KeyboardY);
            input.KeyboardWillHide += (sender, e) => Output?.WriteLine("[screen] soft keyboard hidden");
        }

        void ISystem.OnDestroy()
        {
        }

        void ISystem.OnUpdate(double dt)
        {
            if (Output == null)
                return;
            var screen = Screen();
            if (_moving)
                ChangedAtFrame = MainLoop.FrameCount;
            if (screen == _shown)
                return;
            _shown = screen;
            ChangedAtFrame = MainLoop.FrameCount;
            Output.Write("[screen]\n" + (screen.Length > 0 ? screen : "(nothing on screen)\n"));
            Output.Flush();
        }
    }
}
