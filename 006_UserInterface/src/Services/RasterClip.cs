using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Services
{
    /// <summary>A clip that shows the raster image at the path in Data.</summary>
    public class RasterClip : MovieClip
    {
        public string Data { get; set; }
    }
}
