// Stand-in: the engine's renderer of the Flash UI (built with the parts: it names Casper's Menu). It
// draws nothing; when the screen changes it prints what would be seen: each stage's root, each visible
// menu by its class name, and the visible text fields with their text (by their instance names from
// the menu or root down; a button with no name, in a named one, by its place there), and the soft keyboard
// over it as the engine's input manager learns of it. It also finds what the host's touches name: the
// visible display object of a path of names and places, the one drawn on top.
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
            var children = Children(o);
            for (int i = 0; i < children.Count; i++)
            {
                var child = children[i];
                // Hidden, or faded out all the way: not drawn.
                if (!child.Visible || child.Alpha <= 0)
                    continue;
                // A button with no name (made in code, as cards are) goes by its place in the named one that holds it.
                var name = !string.IsNullOrEmpty(child.Name) ? (path.Length > 0 ? path + "." : "") + child.Name
                    : child is Ixtarex.Casper.Interaction.Button && path.Length > 0 ? path + "." + i : path;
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

        /// <summary>The visible object of a path that is drawn on top, with its stage, or null. A path is an
        /// instance name, then, dot by dot, the name of one inside it or the place of a child in it (as printed).</summary>
        public static DisplayObject Find(string path, out Stage stage)
        {
            stage = null;
            DisplayObject found = null;
            foreach (var s in Stages)
            {
                var hit = Find(s, path.Split('.'), 0);
                if (hit != null)
                {
                    found = hit;
                    stage = s;
                }
            }
            return found;
        }

        private static DisplayObject Find(DisplayObject o, string[] path, int k)
        {
            if (!o.Visible || o.Alpha <= 0)
                return null;
            DisplayObject found = o.Name == path[k] && !(o is Stage) ? Rest(o, path, k + 1) : null;
            foreach (var child in Children(o))
                found = Find(child, path, k) ?? found;
            return found;
        }

        private static DisplayObject Rest(DisplayObject o, string[] path, int k)
        {
            if (k == path.Length)
                return o;
            var children = Children(o);
            if (int.TryParse(path[k], out var i))
                return i >= 0 && i < children.Count && children[i].Visible && children[i].Alpha > 0 ? Rest(children[i], path, k + 1) : null;
            DisplayObject found = null;
            foreach (var child in children)
                found = Find(child, path, k) ?? found;
            return found;
        }

        private static List<DisplayObject> Children(DisplayObject o)
        {
            return (o as DisplayObjectContainer)?.Children.ToList() ?? new List<DisplayObject>();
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
