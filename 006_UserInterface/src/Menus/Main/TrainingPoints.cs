/*
 * Movie clip that CareerOptions keeps as trainingPoints. SetAmount is its entry point for an
 * integer amount.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.LocIds;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;


namespace UserInterface.Menus.Main
{
    public class TrainingPoints : MovieClip, IFastAccess
    {
        public void SetAmount(int value)
        {

        }

        public TrainingPoints()
        {
        }
    }
}
