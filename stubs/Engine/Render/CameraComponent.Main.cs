// Stand-in: which axis a camera's field of view spans, and whether a camera is its world's main camera
// (the one the world is seen through).
namespace Ixtarex.Engine
{
    public enum CameraFOVMode
    {
        Vertical,
        Horizontal,
    }

    public partial class CameraComponent
    {
        public CameraFOVMode FOVMode { get; set; }

        public bool Main
        {
            get { return World != null && World.MainCamera == this; }
            set
            {
                if (World == null)
                    return;
                if (value)
                    World.MainCamera = this;
                else if (World.MainCamera == this)
                    World.MainCamera = null;
            }
        }
    }
}
