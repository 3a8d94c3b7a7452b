/*
 * Displays 0 to 3 filled stars using three star clips. Each assignment to perkStatStars sets every
 * clip to the FULL or EMPTY frame, so no earlier state carries over.
 */
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;

namespace UserInterface.Menus.Shared.Rooms
{
    public class PerkStatStars : MovieClip, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public StatsStarBig star1;
        public StatsStarBig star2;
        public StatsStarBig star3;
        int _perkStars;

        /// <summary>
        /// Values 0, 1 and 2 fill that many stars from the left. Every other value fills all three.
        /// </summary>
        public int perkStatStars
        {
            set
            {
                    _perkStars = value;
                    if (_perkStars == 0)
                    {
                        star1.SetFrame("EMPTY");
                        star2.SetFrame("EMPTY");
                        star3.SetFrame("EMPTY");
                    }
                    else if (_perkStars == 1)
                    {
                        star1.SetFrame("FULL");
                        star2.SetFrame("EMPTY");
                        star3.SetFrame("EMPTY");
                    }
                    else if (_perkStars == 2)
                    {
                        star1.SetFrame("FULL");
                        star2.SetFrame("FULL");
                        star3.SetFrame("EMPTY");
                    }
                    else
                    {
                        // Reached for 3 and for any other value not handled above, so 5 or -1 also
                        // show three full stars.
                        star1.SetFrame("FULL");
                        star2.SetFrame("FULL");
                        star3.SetFrame("FULL");
                    }
            }
        }
    }
}
