using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingControllerButtonsHintLayout : MovieClip
    {
        public StartPitch startPitch;
        public PitchLocation pitchLocation;
        public PitchType pitchType;
        public StrikeZone strikeZone;
        public SettingsHint settings;
        public MixPitches mixPitches;
        public EmotesHint emotes;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData()
        {
            startPitch.TextField.text = Utils.GetString(20300);
            pitchLocation.TextField.text = Utils.GetString(20299);
            pitchType.TextField.text = Utils.GetString(20298);
            strikeZone.TextField.text = Utils.GetString(20297);
            settings.TextField.text = Utils.GetString(20296);
            emotes.TextField.text = Utils.GetString(20489);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingControllerButtonsHintLayout()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case -495480408:
					startPitch = (StartPitch)value;
					return;
				case -2095473601:
					pitchLocation = (PitchLocation)value;
					return;
				case -9668519:
					pitchType = (PitchType)value;
					return;
				case 603676154:
					strikeZone = (StrikeZone)value;
					return;
				case -2026348641:
					settings = (SettingsHint)value;
					return;
				case -496864958:
					mixPitches = (MixPitches)value;
					return;
				case -1399435746:
					emotes = (EmotesHint)value;
					return;
			
			}
		}
#endif
	}
}
