/*
 * Adds a background state and a stamina-cost label to the base pitch display, which still handles
 * the icon, the name and hiding the clip on null data.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.HUD
{
    public class PitchTypeStatSub : PitchTypeStat
    {
        public MovieClip background;
        public Textfield staminaCost;

        /// <summary>
        /// Switches the background between its "normal" and "inactive" frame labels.
        /// </summary>
        public void SetActive(bool active)
        {
            if (active)
            {
                background.gotoAndStop("normal");
            }
            else
            {
                background.gotoAndStop("inactive");
            }
        }

        public override void SetData(PitchData data)
        {
            base.SetData(data);
            if (data != null)
            {
                visible = true;
                // Costs below 100 use default formatting; from 100 up one decimal place is forced,
                // so 150 shows as "150.0".
                staminaCost.text = data.staminaCost < 100 ? data.staminaCost.ToString() : data.staminaCost.ToString("0.0");
            }
            else
            {
                visible = false;
            }
        }
    }
}
