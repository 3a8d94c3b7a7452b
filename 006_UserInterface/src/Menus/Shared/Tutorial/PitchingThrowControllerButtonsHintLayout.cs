using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingThrowControllerButtonsHintLayout : MovieClip
    {
        public PitchTiming pitchTiming;
        public GoodTiming goodTiming;
        public PerfectTiming perfectTiming;
        public PoorTiming poorTiming;
        public SubPitcher subPitcher;
        public PitchStamina pitchStamina;
        public ThrowPitch throwPitch;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData()
        {
            pitchTiming.TextField.text = Utils.GetString(20296);
            goodTiming.TextField.text = Utils.GetString(20295);
            perfectTiming.TextField.text = Utils.GetString(20293);
            poorTiming.TextField.text = Utils.GetString(20292);
            subPitcher.TextField.text = Utils.GetString(20010);
            pitchStamina.TextField.text = Utils.GetString(20355);
            throwPitch.TextField.text = Utils.GetString(20906);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingThrowControllerButtonsHintLayout()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case 194616475:
					pitchTiming = (PitchTiming)value;
					return;
				case -294730327:
					goodTiming = (GoodTiming)value;
					return;
				case -996610572:
					perfectTiming = (PerfectTiming)value;
					return;
				case -1675268785:
					poorTiming = (PoorTiming)value;
					return;
				case 910784304:
					subPitcher = (SubPitcher)value;
					return;
				case 625446691:
					pitchStamina = (PitchStamina)value;
					return;
				case 1522420233:
					throwPitch = (ThrowPitch)value;
					return;
			
			}
		}
#endif
	}
}
