/*
 * Sends start and stop commands to the BackgroundFlash objects that ForEachObject visits. Objects
 * of any other type are skipped, so the clip can hold other content. MainMenuBackground owns one
 * of these as its flashes field.
 */
using Ixtarex.Engine.LocIds;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using Ixtarex.Engine.UI;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Events;
using Ixtarex.Engine.UI.Flash.Text;
using Ixtarex.Engine.Math;
using SharedComponents;
using SharedComponents.UserInterface.Control;


namespace UserInterface.Menus.Main
{
    public partial class BackgroundFlashes : MovieClip, IFastAccess
    {
        public BackgroundFlashes()
        {
        }

        public void StartFlashes()
        {
            this.ForEachObject(x =>
            {
                // The type pattern filters and casts in one step, so non-flash children never
                // reach StartFlashing.
                if (x is BackgroundFlash flash)
                {
                    flash.StartFlashing();
                }
            });
        }

        public void StopFlashes()
        {
            this.ForEachObject (x =>
            {
                if (x is BackgroundFlash flash)
                {
                    flash.StopFlashing();
                }
            });
        }
    }
}
