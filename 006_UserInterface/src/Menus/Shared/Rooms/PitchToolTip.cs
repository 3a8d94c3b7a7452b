/*
 * A pitch tooltip showing either a min-to-max speed range or an empty frame, together with the
 * pitch name in a given colour. PitchToolTipLeft and PitchToolTipRight add nothing beyond their
 * own fast-access stubs.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Rooms
{
    public class PitchToolTipBase : MovieClip, IFastAccess
    {
        public MovieClip pitchSpeed;
        public MovieClip pitchName;

        public void SetPitchSpeed(int min, int max)
        {
            // A range is hidden only when both bounds are zero. Min 0 with max 0 goes to "empty",
            // but min 0 with max 95 still shows the range with 0 as its minimum.
            if ((min != 0) || (max != 0))
            {
                // The "min" and "max" labels are looked up only after the jump to "speeds". If
                // either label is not found, its text is skipped and the other label is still
                // filled.
                pitchSpeed.gotoAndStop("speeds");
                
                GenericLabel minLabel = pitchSpeed.GetObject<GenericLabel>("min");
                if( minLabel != null )
                    minLabel.SetText(min.ToString());
                
                GenericLabel maxLabel = pitchSpeed.GetObject<GenericLabel>("max");
                if( maxLabel != null )
                    maxLabel.SetText(max.ToString());
            }
            else
            {
                pitchSpeed.gotoAndStop("empty");
            }
        }

        /// <summary>
        /// The name and the colour are both applied to the single pitchName clip. The uint colour
        /// is passed on unchanged.
        /// </summary>
        public void SetPitchName(string name, uint color)
        {
            pitchName.SetText(name);
            pitchName.SetColor(color);
        }

        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    public class PitchToolTipLeft : PitchToolTipBase, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    public class PitchToolTipRight : PitchToolTipBase, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
