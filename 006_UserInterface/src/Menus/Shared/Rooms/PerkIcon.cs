/*
 * Shows a perk's icon frame above a row of stat stars. Setting iconFrame changes the icon's frame
 * and derives a star count from the frame name, and perkStatStarsCount passes that count on to the
 * PerkStatStars child. Both properties are write-only.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Rooms
{
    public partial class PerkIcon : MovieClip, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        string _iconFrame;
        public MovieClip icon;        

        public PerkStatStars statStars;
        int _perkStatStarsCount;

        public PerkIcon()
        {
            // Applies a default frame at construction, so a new icon shows that frame with three
            // stars.
            iconFrame = "SWITCH_OFF_FIELDING_PLAY_BOOSTER";
        }

        public string iconFrame
        {
            set
            {
                _iconFrame = value;
                icon.SetFrame(_iconFrame);
                // Only the three frame names listed give 3 stars. Any other name, including one
                // the icon clip has no frame for, gives 0 stars.
                switch (_iconFrame)
                {
                    case "BUT_ADDER_AIM":
                        perkStatStarsCount = 3;
                        break;
                    case "SWITCH_PER_PITCHER_ERROR_BOOSTER":
                        perkStatStarsCount = 3;
                        break;
                    case "SWITCH_OFF_FIELDING_PLAY_BOOSTER":
                        perkStatStarsCount = 3;
                        break;
                    default:
                        perkStatStarsCount = 0;
                        break;
                }
            }
        }

        public int perkStatStarsCount
        {
            set
            {
                _perkStatStarsCount = value;
                // The child redraws its three star clips from this value each time it is set.
                statStars.perkStatStars = _perkStatStarsCount;
            }
        }
    }
}
