/*
 * Extends the base pitch display with training availability. The background shows "normal" or
 * "inactive", and a stamina cost is written only when training is available. The codes -1 and -2
 * are shown as ">100" and ">1.0k" instead of as numbers.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.HUD
{
    public partial class PitchTypeTraining : PitchTypeStat
    {
        public MovieClip background;
        public Textfield staminaCost;

        public override void SetData(PitchData data)
        {
            base.SetData(data);
            if (data != null)
            {
                visible = true;

                background.gotoAndStop(data.trainingAvailable ? "normal" : "inactive");

                if (data.trainingAvailable)
                {
                    // Negative values are treated as codes rather than costs; any other value, for
                    // example 45, is printed as is, giving "45".
                    switch (data.staminaCost)
                    {
                        case -1:
                            staminaCost.text = ">100";
                            break;
                        case -2:
                            staminaCost.text = ">1.0k";
                            break;
                        default:
                            staminaCost.text = data.staminaCost.ToString();
                            break;
                    }
                }
                else
                {
                    // Clearing the text stops a cost from a previous call from staying on an
                    // unavailable pitch.
                    staminaCost.text = "";
                }
            }
            else
            {
                visible = false;
            }
        }
    }
}
