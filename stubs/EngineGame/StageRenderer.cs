// Stand-in: the engine's renderer of the Flash UI (built with the parts: it names Casper's Menu). It
// draws nothing; when the screen changes it prints what would be seen: each stage's root, each visible
// menu by its class name, and the visible text fields with their text (by their instance names from
// the menu or root down; a button, or an item of a list made in code, with no name, in a named one, by its place
// there, else a button or list made in code by its menu's field), and the soft keyboard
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
            _fields = new Dictionary<object, Dictionary<object, string>>(ReferenceEqualityComparer.Instance);
            var text = new StringBuilder();
            foreach (var stage in Stages)
                foreach (var root in stage.Children.Where(c => c.Visible))
                {
                    text.AppendLine(root.GetType().Name);
                    Write(text, root, "  ", "", root as Ixtarex.Casper.Navigation.Menu);
                }
            return text.ToString();
        }

        private static void Write(StringBuilder text, DisplayObject o, string indent, string path, Ixtarex.Casper.Navigation.Menu menu)
        {
            var children = Children(o);
            for (int i = 0; i < children.Count; i++)
            {
                var child = children[i];
                // Hidden, or faded out all the way: not drawn.
                if (!child.Visible || child.Alpha <= 0)
                    continue;
                var name = PathOf(o, i, path, menu);
                if (child is Ixtarex.Casper.Navigation.Menu childMenu)
                {
                    _moving |= childMenu.MenuStack?.Busy == true;
                    text.AppendLine(indent + child.GetType().Name);
                    Write(text, child, indent + "  ", "", childMenu);
                }
                else if (child is Textfield field)
                {
                    if (field.Text.Length > 0)
                        text.AppendLine(indent + (name.Length > 0 ? name + ": " : "") + "\"" + field.Text.Replace("\n", "\\n") + "\"");
                }
                else
                    Write(text, child, indent, name, menu);
            }
        }

        /// <summary>The path that the screen prints for the child of o at place i, o's being path: its instance name; with
        /// none, a button or an item of a list made in code goes by its place in the named one that holds it (as cards
        /// are), else a button or list by the field of its menu that holds it; anything else by o's path.</summary>
        private static string PathOf(DisplayObject o, int i, string path, Ixtarex.Casper.Navigation.Menu menu)
        {
            var child = Children(o)[i];
            bool button = child is Ixtarex.Casper.Interaction.Button;
            if ((button || IsList(o) && string.IsNullOrEmpty(o.Name)) && string.IsNullOrEmpty(child.Name) && path.Length > 0)
                return path + "." + i;
            var own = !string.IsNullOrEmpty(child.Name) ? child.Name : button || IsList(child) ? FieldName(menu, child) : null;
            return own != null ? (path.Length > 0 ? path + "." : "") + own : path;
        }

        /// <summary>Whether o is a list (Casper's DisplayList), whose items go by their place.</summary>
        private static bool IsList(DisplayObject o)
        {
            for (var type = o.GetType(); type != null; type = type.BaseType)
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Ixtarex.Casper.Display.DisplayList<>))
                    return true;
            return false;
        }

        /// <summary>The name of the field of menu that holds o (a leading underscore left out), or null.</summary>
        private static string FieldName(Ixtarex.Casper.Navigation.Menu menu, DisplayObject o)
        {
            if (menu == null)
                return null;
            if (!_fields.TryGetValue(menu, out var names))
            {
                _fields[menu] = names = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
                for (var type = menu.GetType(); type != typeof(Ixtarex.Casper.Navigation.Menu); type = type.BaseType)
                    foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                        | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                        if (field.GetValue(menu) is DisplayObject held && !field.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false))
                            names.TryAdd(held, field.Name.TrimStart('_'));
            }
            return names.TryGetValue(o, out var name) ? name : null;
        }

        /// <summary>The fields of the menus met while the screen is written or searched.</summary>
        [System.ThreadStatic] private static Dictionary<object, Dictionary<object, string>> _fields;

        /// <summary>The visible object of a path that is drawn on top, with its stage, or null. A path is the one that
        /// the screen prints for the object, or its end from a name on (dot by dot: names, and places as printed).</summary>
        public static DisplayObject Find(string path, out Stage stage)
        {
            return Find(path, out stage, out _);
        }

        /// <summary>As Find; text is the text field printed under the object's own path (its label), if any.</summary>
        public static DisplayObject Find(string path, out Stage stage, out Textfield text)
        {
            stage = null;
            text = null;
            _fields = new Dictionary<object, Dictionary<object, string>>(ReferenceEqualityComparer.Instance);
            DisplayObject found = null;
            string foundPath = null;
            foreach (var s in Stages)
                foreach (var (o, printed, own) in Walk(s, "", null))
                {
                    if (own && (printed == path || printed.EndsWith("." + path)))
                        (found, foundPath, stage, text) = (o, printed, s, null);
                    else if (text == null && o is Textfield field && field.Text.Length > 0 && printed == foundPath && (found as DisplayObjectContainer)?.Contains(o) == true)
                        text = field;
                }
            return found;
        }

        /// <summary>Each visible object below o in drawing order, with the path printed for it and whether that is its
        /// own (else it prints under its holder's).</summary>
        private static IEnumerable<(DisplayObject, string, bool)> Walk(DisplayObject o, string path, Ixtarex.Casper.Navigation.Menu menu)
        {
            var children = Children(o);
            for (int i = 0; i < children.Count; i++)
            {
                var child = children[i];
                if (!child.Visible || child.Alpha <= 0)
                    continue;
                var name = PathOf(o, i, path, menu);
                yield return (child, name, name != path);
                var childMenu = child as Ixtarex.Casper.Navigation.Menu;
                foreach (var below in Walk(child, childMenu != null ? "" : name, childMenu ?? menu))
                    yield return below;
            }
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
