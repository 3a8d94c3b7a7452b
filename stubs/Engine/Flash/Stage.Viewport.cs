// Stand-in: the part of the screen the stage shows, in stage units: all of it.
using Ixtarex.Engine.UI.Flash.Geom;

namespace Ixtarex.Engine.UI.Flash.Display
{
    public partial class Stage
    {
        public Rectangle LocalViewport
        {
            get { return new Rectangle(0, 0, StageWidth, StageHeight); }
        }
    }
}
