// Stand-in: more of the engine's Flash UI that the code names: the stage's viewport and the Flash
// component's reference resolution (the screen the UI was laid out for: 1280 by 720), the movie
// clip's event names, disposal of display objects, a touch's info and a text field's plain text.
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class Stage
    {
        /// <summary>The part of the screen the stages show: all of it.</summary>
        public static Rectangle LocalViewport
        {
            get { return new Rectangle(0, 0, StageWidth, StageHeight); }
        }
    }

    public partial class MovieClip
    {
        /// <summary>The names of the events a clip dispatches.</summary>
        public static class EventType
        {
            public const string DOWN = TouchEventArgs.BEGAN;
            public const string MOVE = TouchEventArgs.MOVED;
            public const string UP = TouchEventArgs.ENDED;
            public const string ADDED_TO_STAGE = Event.AddedToStage;
            public const string REMOVED_FROM_STAGE = Event.RemovedFromStage;
        }
    }

    public abstract partial class DisplayObject
    {
        public bool IsDisposed { get; private set; }

        /// <summary>Takes the object off its container and drops its listeners.</summary>
        public virtual void Dispose()
        {
            IsDisposed = true;
            _parent?.RemoveChild(this);
            DisposeEventListeners();
        }
    }

    public partial class TouchEventArgs
    {
        /// <summary>The finger of the touch.</summary>
        public class TouchInfo
        {
            public TouchInfo(int id) { Id = id; }
            public int Id { get; }
        }

        public TouchInfo touchInfo
        {
            get { return new TouchInfo(TouchPointID); }
        }
    }
}

namespace Ixtarex.Engine.UI.Flash.Text
{
    public partial class Textfield
    {
        /// <summary>The text alone, without markup.</summary>
        public string soloText { get { return Text; } set { Text = value; } }
    }
}

namespace Ixtarex.Engine
{
    public partial class SWFComponent
    {
        /// <summary>The screen size the UI was laid out for.</summary>
        public Vector2 ReferenceResolution { get; set; } = new Vector2(1280, 720);
    }
}
