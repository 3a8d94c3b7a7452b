/*
 * Arrow button whose State setter also moves its displayArea clip to the frame named by the new
 * state, before handing the value to the base setter.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Geom;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Settings
{
    public partial class SliderArrow : GenericAudioButton
    {
        public override string State
        {
            set
            {
                displayArea.gotoAndStop(value);
                base.State = value;
            }
        }
     }
}
