/*
 * Default (non-controller) version of the pitching hints. SetData, driven by Hint.HintType,
 * highlights the pitch location tip, the pitch type tip or neither. Both tips are set on every
 * call, so an older highlight never survives. The other children are held as fields and are left
 * untouched.
 */
using System.Collections.Generic;
using Ixtarex.Engine.UI.Flash;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;
using Ixtarex.Casper.Display;
using Ixtarex.Engine.UI.Flash.Text;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingDefaultLayout : MovieClip, IFastAccess
    {
        static Dictionary<FastTokenKey, int> __FastAccessMap;
        public StartPitch startPitch;
        public PitchLocation pitchLocation;
        public PitchType pitchType;
        public StrikeZone strikeZone;
        public SettingsHint settings;
        public MixPitches mixPitches;
        public EmotesHint emotes;


        public void SetData(Hint.HintType type)
        {
            switch (type)
            {
                case Hint.HintType.PitchLocation:
                    pitchLocation.TipButton(true);
                    pitchType.TipButton(false);
                    break;
                case Hint.HintType.PitchType:
                    pitchLocation.TipButton(false);
                    pitchType.TipButton(true);
                    break;               

                // Any hint type other than the two above clears both tips.
                default:
                    pitchLocation.TipButton(false);
                    pitchType.TipButton(false);
                    break;
            }
        }
    }
}
