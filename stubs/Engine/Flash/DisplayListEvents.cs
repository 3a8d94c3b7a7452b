// Stand-in: the engine's Flash display-list events: a container tells its listeners each child it
// takes in (ChildAdded), after the child is in place.
using System;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public delegate void DisplayListEventHandler(DisplayObjectContainer sender, DisplayListEventArgs e);

    public partial class DisplayListEventArgs : EventArgs
    {
        public DisplayListEventArgs(DisplayObject child)
        {
            Child = child;
        }

        /// <summary>The child added.</summary>
        public DisplayObject Child { get; }
    }

    public partial class DisplayObjectContainer
    {
        public const string ChildAddedEvent = "childAdded";

        public event DisplayListEventHandler ChildAdded
        {
            add { AddListener(ChildAddedEvent, value, (s, e) => value(this, (DisplayListEventArgs)e)); }
            remove { RemoveListener(ChildAddedEvent, value); }
        }
    }
}
