using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Training
{
    partial class CareerProgress
    {
        public void StopAnimation()
        {
        }

        public DisplayObject trend { get; set; }
    }
}
