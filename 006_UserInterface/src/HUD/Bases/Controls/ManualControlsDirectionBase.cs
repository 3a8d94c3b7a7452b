/*
 * Abstract movie-clip base for on-screen direction indicators: a write-only direction plus four
 * per-direction flags that every subclass must override.
 */
using Ixtarex.Engine.UI.Flash.Display;
namespace UserInterface.HUD.Bases.Controls
{
    public abstract class ManualControlsDirectionBase :MovieClip
    {
        public abstract ControlDirection Direction{ set; }
        public abstract bool isLeft{ set; }
        public abstract bool isRight{ set; }
        public abstract bool isUp{ set; }
        public abstract bool isDown{ set; }
    }
}
