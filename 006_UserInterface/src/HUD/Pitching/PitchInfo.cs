/*
 * Fills a pitch's text block: pitchName gets the pitch name, pitchSpeed gets its speed summary,
 * and the highlights clip is left unchanged.
 */
using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.HUD.Pitching
{
    public class PitchInfo : MovieClip, IFastAccess
    {
        public Textfield pitchName;
        public Textfield pitchSpeed;
        public MovieClip highlights;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PitchInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(PitchData data)
        {
            this.pitchName.text = data.Name;
            // The speed is shown with a fixed unit suffix; for example, 92 becomes "92 mph".
            this.pitchSpeed.text = data.SpeedSummary + " mph";
        }
        #region IFastAccess Related
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IFastAccess.SetFastValue(int token, int level, object value)
        {
        }
        #endregion
    }
}
