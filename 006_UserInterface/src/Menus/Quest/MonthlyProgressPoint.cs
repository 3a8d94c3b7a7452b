/*
 * Holds the state of one point on the monthly track: its value, position, active flag and done
 * flag. Each one is stored through a write-only property. The setters here only record values;
 * they do not change the background clips or pointValueTf.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;
using UserInterface.Menus.Shared;

namespace UserInterface.Menus.Quest
{
    public class MonthlyProgressPoint : MovieClip
    {
        public MovieClip progressPointNoactiveBg;

        public MovieClip progressPointDoneBg;

        public MovieClip progressPointClaimedBg;

        public Textfield pointValueTf;

        private bool _isActive;

        private bool _isDone;

        private int _pointPosition;

        private int _pointValue;

        public int pointValue
        {
            set
            {
                this._pointValue = value;
            }
        }

        public int pointPosition
        {
            set
            {
                this._pointPosition = value;
            }
        }

        public bool isActive
        {
            set
            {
                this._isActive = value;
            }
        }

        public bool isDone
        {
            set
            {
                this._isDone = value;
            }
        }
    }
}
