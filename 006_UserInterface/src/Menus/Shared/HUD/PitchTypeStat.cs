/*
 * Shows one pitch's icon and name from PitchData, or hides the clip when the data is null. The
 * icon frame label is derived from the pitch id and written back into the data object.
 */
using Ixtarex.Aspects;
using static Ixtarex.Engine.Debug;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.HUD
{
    public class PitchTypeStat : MovieClip
    {
        public MovieClip pitchIcon;
        public Textfield pitchName;

        public virtual void SetData(PitchData data)
        {
            if (data != null)
            {
                visible = true;

                // Id 3 gives the frame label "pitchIconID3"; any negative id selects the neutral
                // icon frame.
                if (data.pitchId >= 0)
                {
                    // This assigns to the caller's PitchData, so the derived path stays visible to
                    // other code that holds it.
                    data.pitchIconPath = string.Format("pitchIconID{0}", data.pitchId);
                }
                else
                {
                    data.pitchIconPath = "pitchIconIDNeutral";
                }

                pitchIcon.gotoAndStop(data.pitchIconPath);
                pitchName.text = data.pitchName;

            }
            else
            {
                visible = false;
            }
        }
    }
}
