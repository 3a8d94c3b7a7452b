/*
 * A pitch-type cell. PitchData sets the speed frame of pitchFrame and the type frame of pitchIcon,
 * then fills the attached tooltip's speed range and its coloured name. Showing the tooltip is a
 * separate step through ShowToolTip. The Left and Right subclasses add no behaviour.
 */
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using System.Collections.Generic;

namespace UserInterface.Menus.Shared.Rooms
{
    public partial class PitchTypeElement : MovieClip, IFastAccess
    {
        /// <summary>
        /// Typed as the tooltip base class, so either a Left or a Right tooltip can be attached.
        /// </summary>
        public PitchToolTipBase toolTip;
        public MovieClip pitchFrame;
        public MovieClip pitchIcon;

        /// <summary>
        /// SetData fills the tooltip but never changes its visibility, so it stays as it was until
        /// ShowToolTip is called. The speeds go to SetPitchSpeed, so a 0 to 0 range shows the
        /// tooltip's empty frame.
        /// </summary>
        public void SetData(PitchData data)
        {
            pitchFrame.gotoAndStop(data.SpeedFrame);
            pitchIcon.gotoAndStop(data.TypeFrame);

            toolTip.SetPitchSpeed(data.MinSpeed, data.MaxSpeed);
            toolTip.SetPitchName(data.Name, data.Color);
        }

        public void ShowToolTip(bool active)
        {
            toolTip.Visible = active;
        }

        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    public class PitchTypeElementLeft : PitchTypeElement, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }

    public class PitchTypeElementRight : PitchTypeElement, IFastAccess
    {
        #region IFastAccess implementation
        static Dictionary<FastTokenKey, int> __FastAccessMap = new Dictionary<FastTokenKey, int>();

        void IFastAccess.SetFastValue(int token, int level, object value)
        {
           
        }
        #endregion
    }
}
