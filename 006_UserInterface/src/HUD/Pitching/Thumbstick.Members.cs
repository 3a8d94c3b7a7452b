using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.HUD.Pitching
{
    partial class Thumbstick
    {
        /// <summary>The stage the stick is on (null off stage).</summary>
        private Stage _stage
        {
            get { return Stage; }
        }
    }
}
