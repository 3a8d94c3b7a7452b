/*
 * Controller version of the pitching hints. SetData highlights at most one of its two tip buttons:
 * the pitch location tip for the PitchLocation hint, the pitch type tip for the PitchType hint,
 * and neither for any other controller hint type. The start pitch, strike zone, settings, mix
 * pitches and emotes children are held as fields, but SetData does not touch them.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Text;
using SharedComponents.UserInterface.Control;


namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingControllerLayout : MovieClip, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public StartPitch startPitch;
        public PitchLocation pitchLocation;
        public PitchType pitchType;
        public StrikeZone strikeZone;
        public SettingsHint settings;
        public MixPitches mixPitches;
        public EmotesHint emotes;

        /// <summary>
        /// Sets both tips on every call, so a tip highlighted by an earlier call is always cleared
        /// when the other one or neither is chosen.
        /// </summary>
        public void SetData(Hint.ControllerHintType hintType)
        {
            switch (hintType)
            {
                case Hint.ControllerHintType.PitchLocation:
                    pitchLocation.TipButton(true);
                    pitchType.TipButton(false);
                    break;
                case Hint.ControllerHintType.PitchType:
                    pitchLocation.TipButton(false);
                    pitchType.TipButton(true);
                    break;
                default:
                    pitchLocation.TipButton(false);
                    pitchType.TipButton(false);
                    break;
            }
        }
    }
}
