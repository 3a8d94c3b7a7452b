/*
 * Gives AdjustableLabel a cAdjuster, null until assigned, whose ConstrainBoth takes the Textfield
 * to constrain.
 */
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared
{
    partial class AdjustableLabel
    {
        public AdjustableLabel.CAdjusterData cAdjuster { get; set; }

        public class CAdjusterData
        {
            public void ConstrainBoth(Textfield tf)
            {
            }
        }
    }
}
