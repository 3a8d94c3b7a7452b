using System.Runtime.CompilerServices;
using Ixtarex.Aspects;
using Ixtarex.Engine;
using static Ixtarex.Engine.InputManager;
using Ixtarex.Engine.UI.Flash.Display;

namespace UserInterface.Menus.Shared.Tutorial
{
    public partial class PitchingThrowControllerButtonsLayout : MovieClip
    {
        public GamepadIcon gamepadIconPitchingThrow;
        public ButtonsXbox buttonsThrowPitchXbox;
        public ButtonsPlayStation buttonsThrowPitchPlayStation;
        public ButtonsXbox buttonsXboxSubstitutePitcher;
        public ButtonsPlayStation buttonsPlayStationSubstitutePitcher;
        public SelectorButtonPlaystation selectorButtonPlaystationThrowPitch;
        public ButtonsSelectorXbox selectorButtonXboxThrowPitch;
        public SelectorButtonPlaystation selectorButtonPlayStationSubstitutePitcher;
        public ButtonsSelectorXbox selectorButtonXboxSubstitutePitcher;
        public SubstitutePitcherMiss substiturePitcherMiss;
        public MissingControlSwingBat throwPitchMiss;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SetControllerButtonsLayout(IOSControllerType ControllerType)
        {
            var isXboxControllerButtons = true;
            if (ControllerType == IOSControllerType.XBOX)
            {
                isXboxControllerButtons = true;
            }
            else
            {
                isXboxControllerButtons = false;
            }
            if (isXboxControllerButtons)
            {
                buttonsThrowPitchXbox.visible = true;
                buttonsXboxSubstitutePitcher.visible = true;
                buttonsThrowPitchXbox.xButton.Visible = true;
                selectorButtonXboxThrowPitch.visible = true;
                selectorButtonXboxSubstitutePitcher.visible = true;
                selectorButtonXboxThrowPitch.Frame = Gamepad.GetWest;
                selectorButtonXboxSubstitutePitcher.Frame = Gamepad.GetWest;
                gamepadIconPitchingThrow.Visible = true;
            }
            else
            {
                buttonsThrowPitchPlayStation.visible = true;
                buttonsPlayStationSubstitutePitcher.visible = true;
                selectorButtonPlaystationThrowPitch.visible = true;
                selectorButtonPlayStationSubstitutePitcher.visible = true;
                selectorButtonPlaystationThrowPitch.Frame = Gamepad.GetWest;
                selectorButtonPlayStationSubstitutePitcher.Frame = Gamepad.GetWest;
                gamepadIconPitchingThrow.Visible = true;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void UnsetControllerButtonsLayout()
        {
            buttonsThrowPitchXbox.visible = false;
            buttonsThrowPitchPlayStation.visible = false;
            buttonsXboxSubstitutePitcher.visible = false;
            buttonsPlayStationSubstitutePitcher.visible = false;
            selectorButtonPlaystationThrowPitch.visible = false;
            selectorButtonXboxThrowPitch.visible = false;
            selectorButtonPlayStationSubstitutePitcher.visible = false;
            selectorButtonXboxSubstitutePitcher.visible = false;
            gamepadIconPitchingThrow.visible = false;
            throwPitchMiss.Visible = false;
            substiturePitcherMiss.Visible = false;

            buttonsThrowPitchXbox.xButton.Visible = false;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public PitchingThrowControllerButtonsLayout()
        {
        }

#if ASPECTS
		[MethodImpl(MethodImplOptions.NoInlining)]
		void IFastAccess.SetFastValue(int token, int level, object value)
		{
			switch (token)
			{
				case -1620408275:
					gamepadIconPitchingThrow = (GamepadIcon)value;
					return;
				case 996484016:
					buttonsThrowPitchXbox = (ButtonsXbox)value;
					return;
				case -1223358765:
					buttonsThrowPitchPlayStation = (ButtonsPlayStation)value;
					return;
				case -1692526336:
					buttonsXboxSubstitutePitcher = (ButtonsXbox)value;
					return;
				case 1090303255:
					buttonsPlayStationSubstitutePitcher = (ButtonsPlayStation)value;
					return;
				case -923441051:
					selectorButtonPlaystationThrowPitch = (SelectorButtonPlaystation)value;
					return;
				case -800901205:
					selectorButtonXboxThrowPitch = (ButtonsSelectorXbox)value;
					return;
				case 1140616896:
					selectorButtonPlayStationSubstitutePitcher = (SelectorButtonPlaystation)value;
					return;
				case -854303209:
					selectorButtonXboxSubstitutePitcher = (ButtonsSelectorXbox)value;
					return;
				case -631993103:
					substiturePitcherMiss = (SubstitutePitcherMiss)value;
					return;
				case -1554952670:
					throwPitchMiss = (MissingControlSwingBat)value;
					return;
			
			}
		}
#endif
	}
}
