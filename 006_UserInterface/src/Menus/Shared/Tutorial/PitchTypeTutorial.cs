/*
 * A pitch entry for the tutorial page that is filled from a PitchData value given directly instead
 * of from game state. It stores the pitch, sets the icon's sprite name and writes a speed label.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared.HUD;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchTypeTutorial : PitchTypeStat, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public Textfield pitchSpeed;

        /// <summary>
        /// Stores the data in the inherited pitch field, points the icon at data.flashName and then
        /// formats the speed range.
        /// </summary>
        public void SetDataManually(UserInterface.PitchData data)
        {
            pitch = data;
            pitchTypeImg.image.spriteName = data.flashName;
            SetPitchSpeed(data.minSpeed, data.maxSpeed);
        }

        /// <summary>
        /// A 0 to 0 range shows the common pitch-speed text instead of numbers. Equal bounds show
        /// one number, for example 90. Other ranges show both, for example 85 and 92 become "85 -
        /// 92".
        /// </summary>
        public void SetPitchSpeed(int min, int max)
        {
            if (min == 0 && max == 0)
                pitchSpeed.text = UserInterface.Menus.Common.GetLocalizedText(DB.TextIds.GetId(DB.Group.cCommonGroup, DB.Item.cCommonItem, DB.Id.MP_PITCH_SPEED_JSONNIL));
            else if (min == max)
                pitchSpeed.text = min.ToString();
            else
                pitchSpeed.text = min.ToString() + " - " + max.ToString();
        }
    }
}
