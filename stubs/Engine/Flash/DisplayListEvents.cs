// Stand-in: the engine's display-list event of a container, raised when a child is put in it.
using System;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public delegate void DisplayListEventHandler(DisplayObjectContainer sender, DisplayListEventArgs e);

    public class DisplayListEventArgs : EventArgs
    {
        public DisplayListEventArgs(DisplayObject child)
        {
            Child = child;
        }

        public DisplayObject Child { get; }
    }

    public partial class DisplayObjectContainer
    {
        /// <summary>A child was put in this container (not when one it holds is only moved).</summary>
        public event DisplayListEventHandler ChildAdded;
    }
}
